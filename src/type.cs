/*
 * Maps rows of dbo.type, each a two-character type_id code with a name of up to fifty characters.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.type")]
	public partial class type
	{
		
		/// <summary>
		/// Unlike the other entities, this class implements no change-notification interfaces and
		/// neither column is marked as a primary key; its setters only run the partial hooks around
		/// storing the value.
		/// </summary>
		private string _type_id;
		
		private string _type_name;

        public type()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="NVarChar(2) NOT NULL", CanBeNull=false)]
		public string type_id
		{
			get
			{
				return this._type_id;
			}
			set
			{
				// Assigning an equal string skips both hooks, since != compares string contents.
				if ((this._type_id != value))
				{
                    this.Ontype_idChanging(value);
					this._type_id = value;
                    this.Ontype_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string type_name
		{
			get
			{
				return this._type_name;
			}
			set
			{
				if ((this._type_name != value))
				{
                    this.Ontype_nameChanging(value);
					this._type_name = value;
                    this.Ontype_nameChanged();
				}
			}
		}

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Ontype_idChanging(string value);
        partial void Ontype_idChanged();
        partial void Ontype_nameChanging(string value);
        partial void Ontype_nameChanged();
        #endregion
    }
}
