#pragma warning disable 1591

namespace RegLinkBase.Providers {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="model_codes")]
	public partial class model_code : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _model_code_id;
		
		private int _brand_id;
		
		private string _ac_id;
		
		private string _model_code1;
		
		private string _model_name;
		
		private EntitySet<vin_engines_model> _vin_engines_models;
		
		private EntitySet<model_codes_mapper> _model_codes_mappers;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void Onmodel_code_idChanging(int value);
		partial void Onmodel_code_idChanged();
		partial void Onbrand_idChanging(int value);
		partial void Onbrand_idChanged();
		partial void Onac_idChanging(string value);
		partial void Onac_idChanged();
		partial void Onmodel_code1Changing(string value);
		partial void Onmodel_code1Changed();
		partial void Onmodel_nameChanging(string value);
		partial void Onmodel_nameChanged();
		#endregion
		
		public model_code()
		{
			this._vin_engines_models = new EntitySet<vin_engines_model>(new Action<vin_engines_model>(this.attach_vin_engines_models), new Action<vin_engines_model>(this.detach_vin_engines_models));
			this._model_codes_mappers = new EntitySet<model_codes_mapper>(new Action<model_codes_mapper>(this.attach_model_codes_mappers), new Action<model_codes_mapper>(this.detach_model_codes_mappers));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_code_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int model_code_id
		{
			get
			{
				return this._model_code_id;
			}
			set
			{
				if ((this._model_code_id != value))
				{
					this.Onmodel_code_idChanging(value);
					this.SendPropertyChanging();
					this._model_code_id = value;
					this.SendPropertyChanged("model_code_id");
					this.Onmodel_code_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_id", DbType="Int NOT NULL")]
		public int brand_id
		{
			get
			{
				return this._brand_id;
			}
			set
			{
				if ((this._brand_id != value))
				{
					this.Onbrand_idChanging(value);
					this.SendPropertyChanging();
					this._brand_id = value;
					this.SendPropertyChanged("brand_id");
					this.Onbrand_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ac_id", DbType="NVarChar(4)")]
		public string ac_id
		{
			get
			{
				return this._ac_id;
			}
			set
			{
				if ((this._ac_id != value))
				{
					this.Onac_idChanging(value);
					this.SendPropertyChanging();
					this._ac_id = value;
					this.SendPropertyChanged("ac_id");
					this.Onac_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="model_code", Storage="_model_code1", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string model_code1
		{
			get
			{
				return this._model_code1;
			}
			set
			{
				if ((this._model_code1 != value))
				{
					this.Onmodel_code1Changing(value);
					this.SendPropertyChanging();
					this._model_code1 = value;
					this.SendPropertyChanged("model_code1");
					this.Onmodel_code1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string model_name
		{
			get
			{
				return this._model_name;
			}
			set
			{
				if ((this._model_name != value))
				{
					this.Onmodel_nameChanging(value);
					this.SendPropertyChanging();
					this._model_name = value;
					this.SendPropertyChanged("model_name");
					this.Onmodel_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="model_code_vin_engines_model", Storage="_vin_engines_models", ThisKey="model_code_id", OtherKey="model_code_id")]
		public EntitySet<vin_engines_model> vin_engines_models
		{
			get
			{
				return this._vin_engines_models;
			}
			set
			{
				this._vin_engines_models.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="model_code_model_codes_mapper", Storage="_model_codes_mappers", ThisKey="model_code_id", OtherKey="model_code_id")]
		public EntitySet<model_codes_mapper> model_codes_mappers
		{
			get
			{
				return this._model_codes_mappers;
			}
			set
			{
				this._model_codes_mappers.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_vin_engines_models(vin_engines_model entity)
		{
			this.SendPropertyChanging();
			entity.model_code = this;
		}
		
		private void detach_vin_engines_models(vin_engines_model entity)
		{
			this.SendPropertyChanging();
			entity.model_code = null;
		}
		
		private void attach_model_codes_mappers(model_codes_mapper entity)
		{
			this.SendPropertyChanging();
			entity.model_code = this;
		}
		
		private void detach_model_codes_mappers(model_codes_mapper entity)
		{
			this.SendPropertyChanging();
			entity.model_code = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="variant_engines")]
	public partial class variant_engine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _brand_id;
		
		private string _variant;
		
		private int _engine_id;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void Onbrand_idChanging(int value);
		partial void Onbrand_idChanged();
		partial void OnvariantChanging(string value);
		partial void OnvariantChanged();
		partial void Onengine_idChanging(int value);
		partial void Onengine_idChanged();
		#endregion
		
		public variant_engine()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int brand_id
		{
			get
			{
				return this._brand_id;
			}
			set
			{
				if ((this._brand_id != value))
				{
					this.Onbrand_idChanging(value);
					this.SendPropertyChanging();
					this._brand_id = value;
					this.SendPropertyChanged("brand_id");
					this.Onbrand_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_variant", DbType="NVarChar(40) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string variant
		{
			get
			{
				return this._variant;
			}
			set
			{
				if ((this._variant != value))
				{
					this.OnvariantChanging(value);
					this.SendPropertyChanging();
					this._variant = value;
					this.SendPropertyChanged("variant");
					this.OnvariantChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_id", DbType="Int NOT NULL")]
		public int engine_id
		{
			get
			{
				return this._engine_id;
			}
			set
			{
				if ((this._engine_id != value))
				{
					this.Onengine_idChanging(value);
					this.SendPropertyChanging();
					this._engine_id = value;
					this.SendPropertyChanged("engine_id");
					this.Onengine_idChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class vin_engines_brand : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _brand_id;
		
		private string _engine_code;
		
		private int _engine_id;
		
		private EntityRef<reg_brand> _reg_brand;
		
		private EntityRef<engine> _engine;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnidChanging(int value);
		partial void OnidChanged();
		partial void Onbrand_idChanging(int value);
		partial void Onbrand_idChanged();
		partial void Onengine_codeChanging(string value);
		partial void Onengine_codeChanged();
		partial void Onengine_idChanging(int value);
		partial void Onengine_idChanged();
		#endregion
		
		public vin_engines_brand()
		{
			this._reg_brand = default(EntityRef<reg_brand>);
			this._engine = default(EntityRef<engine>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_id", DbType="Int NOT NULL")]
		public int brand_id
		{
			get
			{
				return this._brand_id;
			}
			set
			{
				if ((this._brand_id != value))
				{
					if (this._reg_brand.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onbrand_idChanging(value);
					this.SendPropertyChanging();
					this._brand_id = value;
					this.SendPropertyChanged("brand_id");
					this.Onbrand_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_code", DbType="NVarChar(17) NOT NULL", CanBeNull=false)]
		public string engine_code
		{
			get
			{
				return this._engine_code;
			}
			set
			{
				if ((this._engine_code != value))
				{
					this.Onengine_codeChanging(value);
					this.SendPropertyChanging();
					this._engine_code = value;
					this.SendPropertyChanged("engine_code");
					this.Onengine_codeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_id", DbType="Int NOT NULL")]
		public int engine_id
		{
			get
			{
				return this._engine_id;
			}
			set
			{
				if ((this._engine_id != value))
				{
					if (this._engine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onengine_idChanging(value);
					this.SendPropertyChanging();
					this._engine_id = value;
					this.SendPropertyChanged("engine_id");
					this.Onengine_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="reg_brand_vin_engines_brand", Storage="_reg_brand", ThisKey="brand_id", OtherKey="brand_id", IsForeignKey=true)]
		public reg_brand reg_brand
		{
			get
			{
				return this._reg_brand.Entity;
			}
			set
			{
				reg_brand previousValue = this._reg_brand.Entity;
				if (((previousValue != value) 
							|| (this._reg_brand.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._reg_brand.Entity = null;
						previousValue.vin_engines_brands.Remove(this);
					}
					this._reg_brand.Entity = value;
					if ((value != null))
					{
						value.vin_engines_brands.Add(this);
						this._brand_id = value.brand_id;
					}
					else
					{
						this._brand_id = default(int);
					}
					this.SendPropertyChanged("reg_brand");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="engine_vin_engines_brand", Storage="_engine", ThisKey="engine_id", OtherKey="engine_id", IsForeignKey=true)]
		public engine engine
		{
			get
			{
				return this._engine.Entity;
			}
			set
			{
				engine previousValue = this._engine.Entity;
				if (((previousValue != value) 
							|| (this._engine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._engine.Entity = null;
						previousValue.vin_engines_brands.Remove(this);
					}
					this._engine.Entity = value;
					if ((value != null))
					{
						value.vin_engines_brands.Add(this);
						this._engine_id = value.engine_id;
					}
					else
					{
						this._engine_id = default(int);
					}
					this.SendPropertyChanged("engine");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class vin_engines_model : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _brand_id;
		
		private int _model_code_id;
		
		private string _engine_code;
		
		private int _engine_id;
		
		private EntityRef<model_code> _model_code;
		
		private EntityRef<engine> _engine;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnidChanging(int value);
		partial void OnidChanged();
		partial void Onbrand_idChanging(int value);
		partial void Onbrand_idChanged();
		partial void Onmodel_code_idChanging(int value);
		partial void Onmodel_code_idChanged();
		partial void Onengine_codeChanging(string value);
		partial void Onengine_codeChanged();
		partial void Onengine_idChanging(int value);
		partial void Onengine_idChanged();
		#endregion
		
		public vin_engines_model()
		{
			this._model_code = default(EntityRef<model_code>);
			this._engine = default(EntityRef<engine>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_id", DbType="Int NOT NULL")]
		public int brand_id
		{
			get
			{
				return this._brand_id;
			}
			set
			{
				if ((this._brand_id != value))
				{
					this.Onbrand_idChanging(value);
					this.SendPropertyChanging();
					this._brand_id = value;
					this.SendPropertyChanged("brand_id");
					this.Onbrand_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_code_id", DbType="Int NOT NULL")]
		public int model_code_id
		{
			get
			{
				return this._model_code_id;
			}
			set
			{
				if ((this._model_code_id != value))
				{
					if (this._model_code.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmodel_code_idChanging(value);
					this.SendPropertyChanging();
					this._model_code_id = value;
					this.SendPropertyChanged("model_code_id");
					this.Onmodel_code_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_code", DbType="NVarChar(17) NOT NULL", CanBeNull=false)]
		public string engine_code
		{
			get
			{
				return this._engine_code;
			}
			set
			{
				if ((this._engine_code != value))
				{
					this.Onengine_codeChanging(value);
					this.SendPropertyChanging();
					this._engine_code = value;
					this.SendPropertyChanged("engine_code");
					this.Onengine_codeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_id", DbType="Int NOT NULL")]
		public int engine_id
		{
			get
			{
				return this._engine_id;
			}
			set
			{
				if ((this._engine_id != value))
				{
					if (this._engine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onengine_idChanging(value);
					this.SendPropertyChanging();
					this._engine_id = value;
					this.SendPropertyChanged("engine_id");
					this.Onengine_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="model_code_vin_engines_model", Storage="_model_code", ThisKey="model_code_id", OtherKey="model_code_id", IsForeignKey=true)]
		public model_code model_code
		{
			get
			{
				return this._model_code.Entity;
			}
			set
			{
				model_code previousValue = this._model_code.Entity;
				if (((previousValue != value) 
							|| (this._model_code.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._model_code.Entity = null;
						previousValue.vin_engines_models.Remove(this);
					}
					this._model_code.Entity = value;
					if ((value != null))
					{
						value.vin_engines_models.Add(this);
						this._model_code_id = value.model_code_id;
					}
					else
					{
						this._model_code_id = default(int);
					}
					this.SendPropertyChanged("model_code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="engine_vin_engines_model", Storage="_engine", ThisKey="engine_id", OtherKey="engine_id", IsForeignKey=true)]
		public engine engine
		{
			get
			{
				return this._engine.Entity;
			}
			set
			{
				engine previousValue = this._engine.Entity;
				if (((previousValue != value) 
							|| (this._engine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._engine.Entity = null;
						previousValue.vin_engines_models.Remove(this);
					}
					this._engine.Entity = value;
					if ((value != null))
					{
						value.vin_engines_models.Add(this);
						this._engine_id = value.engine_id;
					}
					else
					{
						this._engine_id = default(int);
					}
					this.SendPropertyChanged("engine");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.wmi_brand")]
	public partial class wmi_brand : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _wmi;
		
		private string _brand_code;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnwmiChanging(string value);
		partial void OnwmiChanged();
		partial void Onbrand_codeChanging(string value);
		partial void Onbrand_codeChanged();
		#endregion
		
		public wmi_brand()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wmi", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string wmi
		{
			get
			{
				return this._wmi;
			}
			set
			{
				if ((this._wmi != value))
				{
					this.OnwmiChanging(value);
					this.SendPropertyChanging();
					this._wmi = value;
					this.SendPropertyChanged("wmi");
					this.OnwmiChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_code", DbType="Char(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string brand_code
		{
			get
			{
				return this._brand_code;
			}
			set
			{
				if ((this._brand_code != value))
				{
					this.Onbrand_codeChanging(value);
					this.SendPropertyChanging();
					this._brand_code = value;
					this.SendPropertyChanged("brand_code");
					this.Onbrand_codeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
