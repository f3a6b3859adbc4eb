/*
 * Maps rows of dbo.system_labels, each tied to one system_code by system_code_id and carrying a
 * label string, an optional text_id and two optional integer columns, coord_ecu and coord_socket.
 * The system_code property owns that link: it keeps the parent's system_labels set in step and
 * copies the parent's key into system_code_id. Other setters store values and raise the change
 * events in the same order as the rest of the mapped entities.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.system_labels")]
	public partial class system_label : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _code_label_id;
		
		private int _system_code_id;
		
		private System.Nullable<int> _text_id;
		
		private string _label;
		
		/// <summary>
		/// coord_ecu and coord_socket are nullable integer columns with no association declared on
		/// them here; the setters only compare, store and notify.
		/// </summary>
		private System.Nullable<int> _coord_ecu;
		
		private System.Nullable<int> _coord_socket;
		
		private EntityRef<system_code> _system_code;

        public system_label()
		{
			// default(EntityRef) is an empty reference whose HasLoadedOrAssignedValue is false, so
			// system_code_id stays freely settable until a parent is loaded or assigned.
			this._system_code = default(EntityRef<system_code>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code_label_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int code_label_id
		{
			get
			{
				return this._code_label_id;
			}
			set
			{
				if ((this._code_label_id != value))
				{
                    this.Oncode_label_idChanging(value);
					this.SendPropertyChanging();
					this._code_label_id = value;
					this.SendPropertyChanged("code_label_id");
                    this.Oncode_label_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_system_code_id", DbType="Int NOT NULL")]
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
					// With a loaded or assigned system_code the key follows that entity, so a
					// direct change throws; rewriting the same number is filtered out by the
					// equality check and never reaches this.
					if (this._system_code.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.Onsystem_code_idChanging(value);
					this.SendPropertyChanging();
					this._system_code_id = value;
					this.SendPropertyChanged("system_code_id");
                    this.Onsystem_code_idChanged();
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
		
		/// <summary>
		/// NVarChar(50) NOT NULL with CanBeNull=false means the mapping treats null as invalid for
		/// this column, though the setter itself accepts any string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_label", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string label
		{
			get
			{
				return this._label;
			}
			set
			{
				if ((this._label != value))
				{
                    this.OnlabelChanging(value);
					this.SendPropertyChanging();
					this._label = value;
					this.SendPropertyChanged("label");
                    this.OnlabelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coord_ecu", DbType="Int")]
		public System.Nullable<int> coord_ecu
		{
			get
			{
				return this._coord_ecu;
			}
			set
			{
				if ((this._coord_ecu != value))
				{
                    this.Oncoord_ecuChanging(value);
					this.SendPropertyChanging();
					this._coord_ecu = value;
					this.SendPropertyChanged("coord_ecu");
                    this.Oncoord_ecuChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coord_socket", DbType="Int")]
		public System.Nullable<int> coord_socket
		{
			get
			{
				return this._coord_socket;
			}
			set
			{
				if ((this._coord_socket != value))
				{
                    this.Oncoord_socketChanging(value);
					this.SendPropertyChanging();
					this._coord_socket = value;
					this.SendPropertyChanged("coord_socket");
                    this.Oncoord_socketChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="system_code_system_label", Storage="_system_code", ThisKey="system_code_id", OtherKey="system_code_id", IsForeignKey=true)]
		public system_code system_code
		{
			get
			{
				return this._system_code.Entity;
			}
			set
			{
				system_code previousValue = this._system_code.Entity;
				// Proceeds when the parent changes or when the reference has never been loaded or
				// assigned, so even a first assignment of null is recorded.
				if (((previousValue != value) 
							|| (this._system_code.HasLoadedOrAssignedValue == false)))
				{
                    this.Onsystem_codeChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so the old parent's detach callback, which sets
						// this property to null, finds nothing to do and does not recurse.
						this._system_code.Entity = null;
						previousValue.system_labels.Remove(this);
					}
					this._system_code.Entity = value;
					if ((value != null))
					{
						// Add fires the new parent's attach_system_labels, which sets this
						// property to the same value; because the reference already holds it, the
						// nested call changes nothing.
						value.system_labels.Add(this);
						// Written straight to the field, bypassing the key setter's guard; for
						// example a parent whose system_code_id is 12 gives 12 here. Only
						// system_code, not system_code_id, is raised as changed.
						this._system_code_id = value.system_code_id;
					}
					else
					{
						// Without a parent the non-nullable key falls back to 0.
						this._system_code_id = default(int);
					}
					this.SendPropertyChanged("system_code");
                    this.Onsystem_codeChanged();
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Oncode_label_idChanging(int value);
        partial void Oncode_label_idChanged();
        partial void Onsystem_code_idChanging(int value);
        partial void Onsystem_code_idChanged();
        partial void Ontext_idChanging(System.Nullable<int> value);
        partial void Ontext_idChanged();
        partial void OnlabelChanging(string value);
        partial void OnlabelChanged();
        partial void Oncoord_ecuChanging(System.Nullable<int> value);
        partial void Oncoord_ecuChanged();
        partial void Oncoord_socketChanging(System.Nullable<int> value);
        partial void Oncoord_socketChanged();
        partial void Onsystem_codeChanging(system_code value);
        partial void Onsystem_codeChanged();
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
	}
}
