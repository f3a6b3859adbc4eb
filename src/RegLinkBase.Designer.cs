using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace RegLinkBase.Providers
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="brands")]
	public partial class brand : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _brand_id;
		
		private string _brand_name;
		
		private EntitySet<model> _models;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onbrand_idChanging(int value);
    partial void Onbrand_idChanged();
    partial void Onbrand_nameChanging(string value);
    partial void Onbrand_nameChanged();
    #endregion
		
		public brand()
		{
			this._models = new EntitySet<model>(new Action<model>(this.attach_models), new Action<model>(this.detach_models));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_name", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string brand_name
		{
			get
			{
				return this._brand_name;
			}
			set
			{
				if ((this._brand_name != value))
				{
					this.Onbrand_nameChanging(value);
					this.SendPropertyChanging();
					this._brand_name = value;
					this.SendPropertyChanged("brand_name");
					this.Onbrand_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="brand_model", Storage="_models", ThisKey="brand_id", OtherKey="brand_id")]
		public EntitySet<model> models
		{
			get
			{
				return this._models;
			}
			set
			{
				this._models.Assign(value);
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
		
		private void attach_models(model entity)
		{
			this.SendPropertyChanging();
			entity.brand = this;
		}
		
		private void detach_models(model entity)
		{
			this.SendPropertyChanging();
			entity.brand = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="year_models")]
	public partial class year_model : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _year_model_id;
		
		private int _model_id;
		
		private int _text_id;
		
		private string _year_model1;
		
		private EntitySet<system_type> _system_types;
		
		private EntitySet<plug_pictures_in_year_model> _plug_pictures_in_year_models;
		
		private EntityRef<model> _model;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onyear_model_idChanging(int value);
    partial void Onyear_model_idChanged();
    partial void Onmodel_idChanging(int value);
    partial void Onmodel_idChanged();
    partial void Ontext_idChanging(int value);
    partial void Ontext_idChanged();
    partial void Onyear_model1Changing(string value);
    partial void Onyear_model1Changed();
    #endregion
		
		public year_model()
		{
			this._system_types = new EntitySet<system_type>(new Action<system_type>(this.attach_system_types), new Action<system_type>(this.detach_system_types));
			this._plug_pictures_in_year_models = new EntitySet<plug_pictures_in_year_model>(new Action<plug_pictures_in_year_model>(this.attach_plug_pictures_in_year_models), new Action<plug_pictures_in_year_model>(this.detach_plug_pictures_in_year_models));
			this._model = default(EntityRef<model>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year_model_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int year_model_id
		{
			get
			{
				return this._year_model_id;
			}
			set
			{
				if ((this._year_model_id != value))
				{
					this.Onyear_model_idChanging(value);
					this.SendPropertyChanging();
					this._year_model_id = value;
					this.SendPropertyChanged("year_model_id");
					this.Onyear_model_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_id", DbType="Int NOT NULL")]
		public int model_id
		{
			get
			{
				return this._model_id;
			}
			set
			{
				if ((this._model_id != value))
				{
					if (this._model.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmodel_idChanging(value);
					this.SendPropertyChanging();
					this._model_id = value;
					this.SendPropertyChanged("model_id");
					this.Onmodel_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_text_id", DbType="Int NOT NULL")]
		public int text_id
		{
			get
			{
				return this._text_id;
			}
			set
			{
				if ((this._text_id != value))
				{
					this.Ontext_idChanging(value);
					this.SendPropertyChanging();
					this._text_id = value;
					this.SendPropertyChanged("text_id");
					this.Ontext_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="year_model", Storage="_year_model1", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string year_model1
		{
			get
			{
				return this._year_model1;
			}
			set
			{
				if ((this._year_model1 != value))
				{
					this.Onyear_model1Changing(value);
					this.SendPropertyChanging();
					this._year_model1 = value;
					this.SendPropertyChanged("year_model1");
					this.Onyear_model1Changed();
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "year_model_system_type", Storage = "_system_types", ThisKey = "year_model_id", OtherKey = "year_model_id")]
		public EntitySet<system_type> system_types
		{
			get
			{
				return this._system_types;
			}
			set
			{
				this._system_types.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="year_model_plug_pictures_in_year_model", Storage="_plug_pictures_in_year_models", ThisKey="year_model_id", OtherKey="year_model_id")]
		public EntitySet<plug_pictures_in_year_model> plug_pictures_in_year_models
		{
			get
			{
				return this._plug_pictures_in_year_models;
			}
			set
			{
				this._plug_pictures_in_year_models.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "model_year_model", Storage = "_model", ThisKey = "model_id", OtherKey = "model_id", IsForeignKey = true)]
		public model model
		{
			get
			{
				return this._model.Entity;
			}
			set
			{
				model previousValue = this._model.Entity;
				if (((previousValue != value) 
							|| (this._model.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._model.Entity = null;
						previousValue.year_models.Remove(this);
					}
					this._model.Entity = value;
					if ((value != null))
					{
						value.year_models.Add(this);
						this._model_id = value.model_id;
					}
					else
					{
						this._model_id = default(int);
					}
					this.SendPropertyChanged("model");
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
		
		private void attach_system_types(system_type entity)
		{
			this.SendPropertyChanging();
			entity.year_model = this;
		}
		
		private void detach_system_types(system_type entity)
		{
			this.SendPropertyChanging();
			entity.year_model = null;
		}
		
		private void attach_plug_pictures_in_year_models(plug_pictures_in_year_model entity)
		{
			this.SendPropertyChanging();
			entity.year_model = this;
		}
		
		private void detach_plug_pictures_in_year_models(plug_pictures_in_year_model entity)
		{
			this.SendPropertyChanging();
			entity.year_model = null;
		}
	}
}
#pragma warning restore 1591
