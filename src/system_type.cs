/*
 * Maps rows of dbo.system_types and sits in the middle of a chain: it belongs to an optional
 * year_model through year_model_id and owns the system_code rows whose system_id equals its
 * system_type_id. The system_codes set and each system_code's system_type property are kept in
 * step through the callbacks here and the reference setter on system_code. The year_model property
 * does the same job toward its parent, copying the parent's key, or null, into year_model_id.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.system_types")]
	public partial class system_type : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _system_type_id;
		
		private string _system_type1;
		
		private System.Nullable<int> _year_model_id;
		
		private EntitySet<system_code> _system_codes;
		
		private EntityRef<year_model> _year_model;

        public system_type()
		{
			// The callbacks make any Add, Remove or Assign on system_codes set or clear the
			// child's system_type, which also updates the child's system_id.
			this._system_codes = new EntitySet<system_code>(new Action<system_code>(this.attach_system_codes), new Action<system_code>(this.detach_system_codes));
			this._year_model = default(EntityRef<year_model>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_system_type_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int system_type_id
		{
			get
			{
				return this._system_type_id;
			}
			set
			{
				if ((this._system_type_id != value))
				{
                    this.Onsystem_type_idChanging(value);
					this.SendPropertyChanging();
					this._system_type_id = value;
					this.SendPropertyChanged("system_type_id");
                    this.Onsystem_type_idChanged();
				}
			}
		}

        /// <summary>
        /// Mapped to column system_type; the property is named system_type1 because a member may
        /// not share the name of its enclosing class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="system_type", Storage="_system_type1", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string system_type1
		{
			get
			{
				return this._system_type1;
			}
			set
			{
				if ((this._system_type1 != value))
				{
                    this.Onsystem_type1Changing(value);
					this.SendPropertyChanging();
					this._system_type1 = value;
					this.SendPropertyChanged("system_type1");
                    this.Onsystem_type1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year_model_id", DbType="Int")]
		public System.Nullable<int> year_model_id
		{
			get
			{
				return this._year_model_id;
			}
			set
			{
				if ((this._year_model_id != value))
				{
					// Raw key changes are refused once year_model is loaded or assigned, because
					// the key then has to follow that entity.
					if (this._year_model.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.Onyear_model_idChanging(value);
					this.SendPropertyChanging();
					this._year_model_id = value;
					this.SendPropertyChanged("year_model_id");
                    this.Onyear_model_idChanged();
				}
			}
		}
		
		/// <summary>
		/// This side matches system_type_id against the child's system_id column, not against a
		/// column of the same name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="system_type_system_code", Storage="_system_codes", ThisKey="system_type_id", OtherKey="system_id")]
		public EntitySet<system_code> system_codes
		{
			get
			{
				return this._system_codes;
			}
			set
			{
				this._system_codes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="year_model_system_type", Storage="_year_model", ThisKey="year_model_id", OtherKey="year_model_id", IsForeignKey=true)]
		public year_model year_model
		{
			get
			{
				return this._year_model.Entity;
			}
			set
			{
				year_model previousValue = this._year_model.Entity;
				// The second test lets a first assignment of null through, so the reference is
				// marked assigned even though no parent is set.
				if (((previousValue != value) 
							|| (this._year_model.HasLoadedOrAssignedValue == false)))
				{
                    this.Onyear_modelChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Emptied before Remove so that, if the old parent's collection sets this
						// property back during Remove, the nested call sees a null, assigned
						// reference and stops at the check above.
						this._year_model.Entity = null;
						previousValue.system_types.Remove(this);
					}
					this._year_model.Entity = value;
					if ((value != null))
					{
						value.system_types.Add(this);
						this._year_model_id = value.year_model_id;
					}
					else
					{
						// This foreign key is nullable, so losing the parent gives null rather
						// than the 0 used for the int keys of system_code and system_label.
						this._year_model_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("year_model");
                    this.Onyear_modelChanged();
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Onsystem_type_idChanging(int value);
        partial void Onsystem_type_idChanged();
        partial void Onsystem_type1Changing(string value);
        partial void Onsystem_type1Changed();
        partial void Onyear_model_idChanging(System.Nullable<int> value);
        partial void Onyear_model_idChanged();
        partial void Onyear_modelChanging(year_model value);
        partial void Onyear_modelChanged();
        #endregion

        protected virtual void SendPropertyChanging()
		{
            if (PropertyChanging != null)
			{
                this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if (PropertyChanged != null)
			{
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_system_codes(system_code entity)
		{
			this.SendPropertyChanging();
			entity.system_type = this;
		}
		
		private void detach_system_codes(system_code entity)
		{
			// Detaching clears the child's system_type, whose setter then sets its system_id to 0.
			this.SendPropertyChanging();
			entity.system_type = null;
		}
	}
}
