/*
 * Maps a row of dbo.support_info, a text entry optionally tied to one model, and keeps that tie
 * consistent on both ends. Setters skip equal values and otherwise raise PropertyChanging before
 * and PropertyChanged after the write, with partial hooks on either side. The model property and
 * the model's support_infos set update each other and the nullable model_id key, so a row can be
 * unlinked by setting model to null.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.support_info")]
	public partial class support_info : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _support_info_id;
		
		/// <summary>
		/// Nullable, so a support row can exist without any model.
		/// </summary>
		private System.Nullable<int> _model_id;
		
		private string _support_info1;
		
		private string _modified_by;
		
		private System.Nullable<System.DateTime> _date_modified;
		
		private System.Nullable<int> _count;
		
		private EntityRef<model> _model;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onsupport_info_idChanging(int value);
    partial void Onsupport_info_idChanged();
    partial void Onmodel_idChanging(System.Nullable<int> value);
    partial void Onmodel_idChanged();
    partial void Onsupport_info1Changing(string value);
    partial void Onsupport_info1Changed();
    partial void Onmodified_byChanging(string value);
    partial void Onmodified_byChanged();
    partial void Ondate_modifiedChanging(System.Nullable<System.DateTime> value);
    partial void Ondate_modifiedChanged();
    partial void OncountChanging(System.Nullable<int> value);
    partial void OncountChanged();
    #endregion
		
		public support_info()
		{
			this._model = default(EntityRef<model>);
			OnCreated();
		}
		
		/// <summary>
		/// An identity assigned by the database and copied back on insert; a new row holds 0 until
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_support_info_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int support_info_id
		{
			get
			{
				return this._support_info_id;
			}
			set
			{
				if ((this._support_info_id != value))
				{
					this.Onsupport_info_idChanging(value);
					this.SendPropertyChanging();
					this._support_info_id = value;
					this.SendPropertyChanged("support_info_id");
					this.Onsupport_info_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_id", DbType="Int")]
		public System.Nullable<int> model_id
		{
			get
			{
				return this._model_id;
			}
			set
			{
				if ((this._model_id != value))
				{
					// After the model reference has been loaded or assigned, direct key edits
					// throw; set model instead.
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
		
		/// <summary>
		/// Mapped to the support_info column under another member name, since C# forbids a member
		/// named like its enclosing type; NVarChar(MAX) NOT NULL sets no fixed length but does not
		/// allow a stored null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="support_info", Storage="_support_info1", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string support_info1
		{
			get
			{
				return this._support_info1;
			}
			set
			{
				if ((this._support_info1 != value))
				{
					this.Onsupport_info1Changing(value);
					this.SendPropertyChanging();
					this._support_info1 = value;
					this.SendPropertyChanged("support_info1");
					this.Onsupport_info1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modified_by", DbType="NVarChar(25)")]
		public string modified_by
		{
			get
			{
				return this._modified_by;
			}
			set
			{
				if ((this._modified_by != value))
				{
					this.Onmodified_byChanging(value);
					this.SendPropertyChanging();
					this._modified_by = value;
					this.SendPropertyChanged("modified_by");
					this.Onmodified_byChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_modified", DbType="DateTime")]
		public System.Nullable<System.DateTime> date_modified
		{
			get
			{
				return this._date_modified;
			}
			set
			{
				if ((this._date_modified != value))
				{
					this.Ondate_modifiedChanging(value);
					this.SendPropertyChanging();
					this._date_modified = value;
					this.SendPropertyChanged("date_modified");
					this.Ondate_modifiedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_count", DbType="Int")]
		public System.Nullable<int> count
		{
			get
			{
				return this._count;
			}
			set
			{
				if ((this._count != value))
				{
					this.OncountChanging(value);
					this.SendPropertyChanging();
					this._count = value;
					this.SendPropertyChanged("count");
					this.OncountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="model_support_info", Storage="_model", ThisKey="model_id", OtherKey="model_id", IsForeignKey=true)]
		public model model
		{
			get
			{
				return this._model.Entity;
			}
			set
			{
				model previousValue = this._model.Entity;
				// Trace for a first set to model m: previousValue is null, so the removal branch
				// is skipped; m.support_infos.Add(this) then runs model.attach_support_infos,
				// which sets this property to m again, and because m now matches and is assigned,
				// that nested call does nothing.
				if (((previousValue != value) 
							|| (this._model.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the removal because model.detach_support_infos sets this
						// property to null; with the reference already null and assigned, that
						// nested set is a no-op instead of a second removal.
						this._model.Entity = null;
						previousValue.support_infos.Remove(this);
					}
					this._model.Entity = value;
					if ((value != null))
					{
						value.support_infos.Add(this);
						// Copies the key as it is at this moment, which is 0 for a model that has
						// not yet been inserted.
						this._model_id = value.model_id;
					}
					else
					{
						// Unlinking leaves model_id null rather than 0, unlike model.brand, which
						// falls back to 0.
						this._model_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("model");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared nameless args, so listeners learn that something on this object is
		/// about to change, not which property.
		/// </summary>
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
