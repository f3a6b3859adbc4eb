/*
 * Maps one row of the error_link table to an object that LINQ to SQL can track, and links it to a
 * parent report_type through type_id. Each setter acts only when the value differs, raising
 * PropertyChanging before it writes its field and PropertyChanged after, so the change tracker
 * sees the old value first. The report_type property keeps both sides of the link in step: it
 * moves this row between parents' error_links collections and copies the parent's key into
 * type_id.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.error_link")]
	public class error_link : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event this class raises; the empty
		/// name tells listeners the object as a whole is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _error_link_id;
		
		private int _type_id;
		
		private string _regno;
		
		private System.DateTime _date_added;
		
		private EntityRef<report_type> _report_type;

		public error_link()
		{
			this._report_type = default(EntityRef<report_type>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_error_link_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int error_link_id
		{
			get
			{
				return this._error_link_id;
			}
			set
			{
				if ((this._error_link_id != value))
				{
					this.SendPropertyChanging();
					this._error_link_id = value;
					this.SendPropertyChanged("error_link_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="Int NOT NULL")]
		public int type_id
		{
			get
			{
				return this._type_id;
			}
			set
			{
				if ((this._type_id != value))
				{
					// Once report_type has been loaded or assigned, the key can only change
					// through that property; writing type_id alone would leave it naming a
					// different parent than the reference, so this throws instead.
					if (this._report_type.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._type_id = value;
					this.SendPropertyChanged("type_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regno", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string regno
		{
			get
			{
				return this._regno;
			}
			set
			{
				if ((this._regno != value))
				{
					this.SendPropertyChanging();
					this._regno = value;
					this.SendPropertyChanged("regno");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_added", DbType="SmallDateTime NOT NULL")]
		public System.DateTime date_added
		{
			get
			{
				return this._date_added;
			}
			set
			{
				if ((this._date_added != value))
				{
					this.SendPropertyChanging();
					this._date_added = value;
					this.SendPropertyChanged("date_added");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="report_type_error_link", Storage="_report_type", ThisKey="type_id", OtherKey="type_id", IsForeignKey=true)]
		public report_type report_type
		{
			get
			{
				return this._report_type.Entity;
			}
			set
			{
				report_type previousValue = this._report_type.Entity;
				// The second test lets a first assignment run even when it matches the current
				// value, such as null on a new object, so the reference becomes marked as assigned
				// and type_id is set.
				if (((previousValue != value) 
							|| (this._report_type.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._report_type.Entity = null;
						previousValue.error_links.Remove(this);
					}
					this._report_type.Entity = value;
					if ((value != null))
					{
						value.error_links.Add(this);
						// The field is written directly because the type_id setter would now
						// throw, the reference being assigned; a parent whose type_id is 4 gives 4
						// here, while null gives 0.
						this._type_id = value.type_id;
					}
					else
					{
						this._type_id = default(int);
					}
					this.SendPropertyChanged("report_type");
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
