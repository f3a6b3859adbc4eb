/*
 * Maps rows of dbo.report_type to objects holding a database-assigned type_id and a name, plus the
 * set of error_link rows whose type_id matches. The EntitySet is built with attach and detach
 * callbacks, so adding or removing an error_link through error_links also points that child's
 * report_type at this object or clears it. Scalar setters use the same hook-then-event order as
 * the other mapped entities.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.report_type")]
	public partial class report_type : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _type_id;
		
		private string _report_type1;
		
		private EntitySet<error_link> _error_links;

        public report_type()
		{
			this._error_links = new EntitySet<error_link>(new Action<error_link>(this.attach_error_links), new Action<error_link>(this.detach_error_links));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
                    this.Ontype_idChanging(value);
					this.SendPropertyChanging();
					this._type_id = value;
					this.SendPropertyChanged("type_id");
                    this.Ontype_idChanged();
				}
			}
		}

        /// <summary>
        /// The column is named report_type, but a C# member may not share its enclosing class name,
        /// so the property is report_type1 and Name maps it back.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="report_type", Storage="_report_type1", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string report_type1
		{
			get
			{
				return this._report_type1;
			}
			set
			{
				if ((this._report_type1 != value))
				{
                    this.Onreport_type1Changing(value);
					this.SendPropertyChanging();
					this._report_type1 = value;
					this.SendPropertyChanged("report_type1");
                    this.Onreport_type1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="report_type_error_link", Storage="_error_links", ThisKey="type_id", OtherKey="type_id")]
		public EntitySet<error_link> error_links
		{
			get
			{
				return this._error_links;
			}
			set
			{
				// Assign refills this existing set rather than replacing it, so the attach and
				// detach callbacks still run for each entity added or removed.
				this._error_links.Assign(value);
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Ontype_idChanging(int value);
        partial void Ontype_idChanged();
        partial void Onreport_type1Changing(string value);
        partial void Onreport_type1Changed();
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
		
		private void attach_error_links(error_link entity)
		{
			// Announced before the child is changed so a change tracker records this parent first;
			// then the child's report_type is pointed at this object.
			this.SendPropertyChanging();
			entity.report_type = this;
		}
		
		private void detach_error_links(error_link entity)
		{
			this.SendPropertyChanging();
			entity.report_type = null;
		}
	}
}
