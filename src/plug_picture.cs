/*
 * Maps one row of the plug_pictures table and holds the two sets of link rows that point back at
 * it by plug_picture_id. Scalar setters act only when the value changes, raising PropertyChanging
 * before the write and PropertyChanged after. Each set is an EntitySet built with a pair of
 * callbacks. Adding a link row to a set makes that row's plug_picture this object, and removing
 * one sets it to null; the link row's own setter then copies or resets its key.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.plug_pictures")]
	public class plug_picture : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging event this class raises; the empty property name means
		/// no single property is named.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _plug_picture_id;
		
		private string _plug_picture_name;
		
		private string _plug_picture_info;
		
		private int _sort_order;
		
		private string _modified_by;
		
		private System.Nullable<System.DateTime> _date_modified;
		
		private EntitySet<plug_pictures_in_year_model> _plug_pictures_in_year_models;
		
		private EntitySet<plug_pictures_in_model> _plug_pictures_in_models;

		public plug_picture()
		{
			// The callbacks passed here run whenever a row joins or leaves the set, including
			// through Assign, and keep each link row's back reference in step with its membership.
			this._plug_pictures_in_year_models = new EntitySet<plug_pictures_in_year_model>(new Action<plug_pictures_in_year_model>(this.attach_plug_pictures_in_year_models), new Action<plug_pictures_in_year_model>(this.detach_plug_pictures_in_year_models));
			this._plug_pictures_in_models = new EntitySet<plug_pictures_in_model>(new Action<plug_pictures_in_model>(this.attach_plug_pictures_in_models), new Action<plug_pictures_in_model>(this.detach_plug_pictures_in_models));
		}

		/// <summary>
		/// The database fills this identity column, and AutoSync.OnInsert reads the new value back
		/// into this property after an insert, so a new object holds 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plug_picture_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int plug_picture_id
		{
			get
			{
				return this._plug_picture_id;
			}
			set
			{
				if ((this._plug_picture_id != value))
				{
					this.SendPropertyChanging();
					this._plug_picture_id = value;
					this.SendPropertyChanged("plug_picture_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plug_picture_name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string plug_picture_name
		{
			get
			{
				return this._plug_picture_name;
			}
			set
			{
				if ((this._plug_picture_name != value))
				{
					this.SendPropertyChanging();
					this._plug_picture_name = value;
					this.SendPropertyChanged("plug_picture_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plug_picture_info", DbType="NVarChar(MAX)")]
		public string plug_picture_info
		{
			get
			{
				return this._plug_picture_info;
			}
			set
			{
				if ((this._plug_picture_info != value))
				{
					this.SendPropertyChanging();
					this._plug_picture_info = value;
					this.SendPropertyChanged("plug_picture_info");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sort_order", DbType="Int NOT NULL")]
		public int sort_order
		{
			get
			{
				return this._sort_order;
			}
			set
			{
				if ((this._sort_order != value))
				{
					this.SendPropertyChanging();
					this._sort_order = value;
					this.SendPropertyChanged("sort_order");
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
					this.SendPropertyChanging();
					this._modified_by = value;
					this.SendPropertyChanged("modified_by");
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison treats two nulls as equal, so setting null over null raises no
		/// events.
		/// </summary>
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
					this.SendPropertyChanging();
					this._date_modified = value;
					this.SendPropertyChanged("date_modified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="plug_picture_plug_pictures_in_year_model", Storage="_plug_pictures_in_year_models", ThisKey="plug_picture_id", OtherKey="plug_picture_id")]
		public EntitySet<plug_pictures_in_year_model> plug_pictures_in_year_models
		{
			get
			{
				return this._plug_pictures_in_year_models;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping in another
				// set object, so the callbacks wired in the constructor still fire for each row
				// added or removed.
				this._plug_pictures_in_year_models.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="plug_picture_plug_pictures_in_model", Storage="_plug_pictures_in_models", ThisKey="plug_picture_id", OtherKey="plug_picture_id")]
		public EntitySet<plug_pictures_in_model> plug_pictures_in_models
		{
			get
			{
				return this._plug_pictures_in_models;
			}
			set
			{
				this._plug_pictures_in_models.Assign(value);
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
		
		private void attach_plug_pictures_in_year_models(plug_pictures_in_year_model entity)
		{
			// PropertyChanging is raised on this parent because its collection is changing. The
			// child's plug_picture setter then takes the row out of any earlier parent's set and
			// copies this plug_picture_id into its key.
			this.SendPropertyChanging();
			entity.plug_picture = this;
		}

		private void detach_plug_pictures_in_year_models(plug_pictures_in_year_model entity)
		{
			this.SendPropertyChanging();
			// Setting the back reference to null also resets the child's plug_picture_id to 0.
			entity.plug_picture = null;
		}

		private void attach_plug_pictures_in_models(plug_pictures_in_model entity)
		{
			this.SendPropertyChanging();
			entity.plug_picture = this;
		}

		private void detach_plug_pictures_in_models(plug_pictures_in_model entity)
		{
			this.SendPropertyChanging();
			entity.plug_picture = null;
		}
	}

}
