/*
 * Maps one row of the models table to an object that reports each change to listeners and keeps
 * its brand link consistent on both ends. Scalar setters skip equal values, then raise
 * PropertyChanging before the write and PropertyChanged after it, which is how a tracking
 * DataContext learns the entity is dirty. The brand reference and the year_models and
 * support_infos collections are wired so that setting either side of a relation updates the other
 * side and the brand_id key.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="models")]
	public partial class model : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This nameless changing-args instance is shared and reused by every SendPropertyChanging
		/// call, so no allocation happens per edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _model_id;
		
		private int _brand_id;
		
		private string _model_name;
		
		private string _ac_link;
		
		private EntitySet<year_model> _year_models;
		
		private EntitySet<support_info> _support_infos;
		
		private EntityRef<brand> _brand;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmodel_idChanging(int value);
    partial void Onmodel_idChanged();
    partial void Onbrand_idChanging(int value);
    partial void Onbrand_idChanged();
    partial void Onmodel_nameChanging(string value);
    partial void Onmodel_nameChanged();
    partial void Onac_linkChanging(string value);
    partial void Onac_linkChanged();
    #endregion
		
		public model()
		{
			// The attach and detach callbacks run when an item is added to or removed from the
			// set, and point that item's model back at this object or clear it.
			this._year_models = new EntitySet<year_model>(new Action<year_model>(this.attach_year_models), new Action<year_model>(this.detach_year_models));
			this._support_infos = new EntitySet<support_info>(new Action<support_info>(this.attach_support_infos), new Action<support_info>(this.detach_support_infos));
			this._brand = default(EntityRef<brand>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity on insert and AutoSync.OnInsert reads it back into
		/// the object after SubmitChanges, so a new model reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onmodel_idChanging(value);
					this.SendPropertyChanging();
					this._model_id = value;
					this.SendPropertyChanged("model_id");
					this.Onmodel_idChanged();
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
					// Once the brand reference has been loaded or assigned, the key can no longer
					// be set directly and this throws; change the brand property instead, which
					// updates brand_id itself.
					if (this._brand.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_name", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ac_link", DbType="NVarChar(6) NOT NULL", CanBeNull=false)]
		public string ac_link
		{
			get
			{
				return this._ac_link;
			}
			set
			{
				if ((this._ac_link != value))
				{
					this.Onac_linkChanging(value);
					this.SendPropertyChanging();
					this._ac_link = value;
					this.SendPropertyChanged("ac_link");
					this.Onac_linkChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="model_year_model", Storage="_year_models", ThisKey="model_id", OtherKey="model_id")]
		public EntitySet<year_model> year_models
		{
			get
			{
				return this._year_models;
			}
			set
			{
				this._year_models.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="model_support_info", Storage="_support_infos", ThisKey="model_id", OtherKey="model_id")]
		public EntitySet<support_info> support_infos
		{
			get
			{
				return this._support_infos;
			}
			set
			{
				this._support_infos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="brand_model", Storage="_brand", ThisKey="brand_id", OtherKey="brand_id", IsForeignKey=true)]
		public brand brand
		{
			get
			{
				return this._brand.Entity;
			}
			set
			{
				brand previousValue = this._brand.Entity;
				// Proceeds when the brand actually differs, or on the first assignment even of the
				// same value, so setting null on a never-loaded reference still marks it assigned
				// and zeroes brand_id.
				if (((previousValue != value) 
							|| (this._brand.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old brand's models list drops this
						// object, so a nested set of brand to null during that removal finds no
						// change and returns early.
						this._brand.Entity = null;
						previousValue.models.Remove(this);
					}
					this._brand.Entity = value;
					if ((value != null))
					{
						value.models.Add(this);
						this._brand_id = value.brand_id;
					}
					else
					{
						// With no brand the key falls back to 0, the int default, rather than
						// keeping the old brand's id.
						this._brand_id = default(int);
					}
					this.SendPropertyChanged("brand");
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
		
		/// <summary>
		/// Called by the year_models set when an item is added; raising PropertyChanging first lets
		/// tracking note this object before the item's model is pointed here.
		/// </summary>
		private void attach_year_models(year_model entity)
		{
			this.SendPropertyChanging();
			entity.model = this;
		}
		
		private void detach_year_models(year_model entity)
		{
			this.SendPropertyChanging();
			entity.model = null;
		}
		
		private void attach_support_infos(support_info entity)
		{
			this.SendPropertyChanging();
			entity.model = this;
		}
		
		private void detach_support_infos(support_info entity)
		{
			this.SendPropertyChanging();
			entity.model = null;
		}
	}
}
