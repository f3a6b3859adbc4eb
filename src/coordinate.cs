/*
 * Maps each row of the dbo.coordinates table to an object holding a database-assigned id, a short
 * name and integer x and y values, for use with LINQ to SQL. Every property setter follows one
 * sequence: it skips unchanged values, calls the matching partial Changing hook, raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name, then calls
 * the Changed hook. The two Send methods are where both events are raised.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.coordinates")]
	public partial class coordinate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event, so no object is allocated per change; listeners learn only that some property of
		/// this entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _coordinate_id;
		
		private string _coordinate_name;
		
		private int _x;
		
		private int _y;

        public coordinate()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database picks this value and LINQ to SQL
		/// copies it back into the field after the row is inserted, so a new object holds 0 until
		/// then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordinate_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int coordinate_id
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
					// Raised before the field is written so a listener can still read the old
					// value.
					this.SendPropertyChanging();
					this._coordinate_id = value;
					this.SendPropertyChanged("coordinate_id");
                    this.Oncoordinate_idChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(5) NOT NULL limits the stored name to five characters and forbids null, but the
		/// setter itself checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordinate_name", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string coordinate_name
		{
			get
			{
				return this._coordinate_name;
			}
			set
			{
				if ((this._coordinate_name != value))
				{
                    this.Oncoordinate_nameChanging(value);
					this.SendPropertyChanging();
					this._coordinate_name = value;
					this.SendPropertyChanged("coordinate_name");
                    this.Oncoordinate_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_x", DbType="Int NOT NULL")]
		public int x
		{
			get
			{
				return this._x;
			}
			set
			{
				if ((this._x != value))
				{
                    this.OnxChanging(value);
					this.SendPropertyChanging();
					this._x = value;
					this.SendPropertyChanged("x");
                    this.OnxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_y", DbType="Int NOT NULL")]
		public int y
		{
			get
			{
				return this._y;
			}
			set
			{
				if ((this._y != value))
				{
                    this.OnyChanging(value);
					this.SendPropertyChanging();
					this._y = value;
					this.SendPropertyChanged("y");
                    this.OnyChanged();
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Extensibility Method Definitions
        /// <summary>
        /// Partial hooks that another part of this partial class may implement; a hook left without
        /// a body does nothing when called.
        /// </summary>
        partial void OnCreated();
        partial void Oncoordinate_idChanging(int value);
        partial void Oncoordinate_idChanged();
        partial void Oncoordinate_nameChanging(string value);
        partial void Oncoordinate_nameChanged();
        partial void OnxChanging(int value);
        partial void OnxChanged();
        partial void OnyChanging(int value);
        partial void OnyChanged();
        #endregion

        protected virtual void SendPropertyChanging()
		{
            // Checked so that an entity with no subscribers raises nothing instead of invoking a
            // null delegate.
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
