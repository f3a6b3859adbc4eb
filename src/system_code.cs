/*
 * Maps rows of dbo.system_codes, each belonging to one system_type through system_id and owning a
 * set of system_label rows through system_code_id. The system_type property and the parent's
 * system_codes collection keep each other consistent: setting the reference removes this object
 * from the old parent's collection and adds it to the new one, and the collection callbacks in
 * turn set the reference, with the setter's guard stopping the recursion. Once a parent is loaded
 * or assigned, system_id follows it and can no longer be set directly.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.system_codes")]
	public partial class system_code : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _system_code_id;
		
		private int _system_id;
		
		/// <summary>
		/// coordinate_id and text_id are nullable columns with no association declared on them
		/// here, so the setters only compare, store and notify.
		/// </summary>
		private System.Nullable<int> _coordinate_id;
		
		private System.Nullable<int> _text_id;
		
		private string _engine_code;
		
		private EntitySet<system_label> _system_labels;
		
		private EntityRef<system_type> _system_type;

        public system_code()
		{
			this._system_labels = new EntitySet<system_label>(new Action<system_label>(this.attach_system_labels), new Action<system_label>(this.detach_system_labels));
			this._system_type = default(EntityRef<system_type>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_system_code_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int system_code_id
		{
			get
			{
				return this._system_code_id;
			}
			set
			{
				if ((this._system_code_id != value))
				{
                    this.Onsystem_code_idChanging(value);
					this.SendPropertyChanging();
					this._system_code_id = value;
					this.SendPropertyChanged("system_code_id");
                    this.Onsystem_code_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_system_id", DbType="Int NOT NULL")]
		public int system_id
		{
			get
			{
				return this._system_id;
			}
			set
			{
				if ((this._system_id != value))
				{
					// Once the system_type reference holds a value the key must come from that
					// entity, so changing the number directly throws
					// ForeignKeyReferenceAlreadyHasValueException; assign a different system_type
					// instead. Setting the same number is filtered out above and does not throw.
					if (this._system_type.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.Onsystem_idChanging(value);
					this.SendPropertyChanging();
					this._system_id = value;
					this.SendPropertyChanged("system_id");
                    this.Onsystem_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordinate_id", DbType="Int")]
		public System.Nullable<int> coordinate_id
		{
			get
			{
				return this._coordinate_id;
			}
			set
			{
				if ((this._coordinate_id != value))
				{
                    this.Oncoordinate_idChanging(value);
					this.SendPropertyChanging();
					this._coordinate_id = value;
					this.SendPropertyChanged("coordinate_id");
                    this.Oncoordinate_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_text_id", DbType="Int")]
		public System.Nullable<int> text_id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_code", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="system_code_system_label", Storage="_system_labels", ThisKey="system_code_id", OtherKey="system_code_id")]
		public EntitySet<system_label> system_labels
		{
			get
			{
				return this._system_labels;
			}
			set
			{
				this._system_labels.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="system_type_system_code", Storage="_system_type", ThisKey="system_id", OtherKey="system_type_id", IsForeignKey=true)]
		public system_type system_type
		{
			get
			{
				return this._system_type.Entity;
			}
			set
			{
				system_type previousValue = this._system_type.Entity;
				// The second test lets the very first assignment run even when the value is null,
				// marking the reference as assigned; later assignments of the same parent do
				// nothing.
				if (((previousValue != value) 
							|| (this._system_type.HasLoadedOrAssignedValue == false)))
				{
                    this.Onsystem_typeChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove calls the old
						// parent's detach callback, which sets this property to null again;
						// finding the reference already null and assigned, that nested call stops
						// at the check above.
						this._system_type.Entity = null;
						previousValue.system_codes.Remove(this);
					}
					this._system_type.Entity = value;
					if ((value != null))
					{
						// Add calls the new parent's attach callback, which assigns this property
						// to the same parent; the reference already holds it, so that nested call
						// is a no-op.
						value.system_codes.Add(this);
						// The key is written to the field directly, skipping the system_id
						// setter's throw and events; for example a parent with system_type_id 7
						// makes system_id 7, and clearing the parent makes it 0.
						this._system_id = value.system_type_id;
					}
					else
					{
						this._system_id = default(int);
					}
					this.SendPropertyChanged("system_type");
                    this.Onsystem_typeChanged();
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Onsystem_code_idChanging(int value);
        partial void Onsystem_code_idChanged();
        partial void Onsystem_idChanging(int value);
        partial void Onsystem_idChanged();
        partial void Oncoordinate_idChanging(System.Nullable<int> value);
        partial void Oncoordinate_idChanged();
        partial void Ontext_idChanging(System.Nullable<int> value);
        partial void Ontext_idChanged();
        partial void Onengine_codeChanging(string value);
        partial void Onengine_codeChanged();
        partial void Onsystem_typeChanging(system_type value);
        partial void Onsystem_typeChanged();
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
		
		/// <summary>
		/// Called when a label is added to system_labels; announces the change, then points the
		/// label's system_code at this object, and that setter copies system_code_id into the
		/// label.
		/// </summary>
		private void attach_system_labels(system_label entity)
		{
			this.SendPropertyChanging();
			entity.system_code = this;
		}
		
		private void detach_system_labels(system_label entity)
		{
			this.SendPropertyChanging();
			entity.system_code = null;
		}
	}
}
