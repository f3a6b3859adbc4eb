/*
 * Maps one row of reg_numbers as a plain object: setters store only a value that differs from the
 * current one, and no change events are raised. No column is marked as the primary key, so LINQ to
 * SQL can read these rows through GetTable<reg_number> but throws when asked to insert, update or
 * delete them.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="reg_numbers")]
	public partial class reg_number
	{
		
		private string _regno;
		
		private System.Nullable<int> _year;
		
		private string _vin;
		
		private string _group_code;
		
		private string _vehicle_description;
		
		private string _sales_description;
		
		private System.Nullable<decimal> _fuel;
		
		private System.Nullable<decimal> _alt_fuel;
		
		private string _gearbox;

        private string _variant;
		
    public reg_number()
		{
		}
		
		/// <summary>
		/// Up to six characters and NOT NULL; CanBeNull=false tells the mapping that a null regno
		/// is not expected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regno", DbType="NVarChar(6) NOT NULL", CanBeNull=false)]
		public string regno
		{
			get
			{
				return this._regno;
			}
			set
			{
				// String != compares by value, so assigning an equal string held in a different
				// object leaves the field alone.
				if ((this._regno != value))
				{
					this._regno = value;
				}
			}
		}
		
		/// <summary>
		/// A null here stands for a NULL column; the lifted != lets null replace a number and a
		/// number replace null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year", DbType="Int")]
		public System.Nullable<int> year
		{
			get
			{
				return this._year;
			}
			set
			{
				if ((this._year != value))
				{
					this._year = value;
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 17 characters; the setter makes no length or format check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vin", DbType="NVarChar(17)")]
		public string vin
		{
			get
			{
				return this._vin;
			}
			set
			{
				if ((this._vin != value))
				{
					this._vin = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_group_code", DbType="NVarChar(9)")]
		public string group_code
		{
			get
			{
				return this._group_code;
			}
			set
			{
				if ((this._group_code != value))
				{
					this._group_code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vehicle_description", DbType="NVarChar(24)")]
		public string vehicle_description
		{
			get
			{
				return this._vehicle_description;
			}
			set
			{
				if ((this._vehicle_description != value))
				{
					this._vehicle_description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sales_description", DbType="NVarChar(24)")]
		public string sales_description
		{
			get
			{
				return this._sales_description;
			}
			set
			{
				if ((this._sales_description != value))
				{
					this._sales_description = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(2,0) holds whole numbers from -99 to 99 only, so a value such as 7.5 has no
		/// exact place in this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fuel", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> fuel
		{
			get
			{
				return this._fuel;
			}
			set
			{
				if ((this._fuel != value))
				{
					this._fuel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_alt_fuel", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> alt_fuel
		{
			get
			{
				return this._alt_fuel;
			}
			set
			{
				if ((this._alt_fuel != value))
				{
					this._alt_fuel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gearbox", DbType="NVarChar(1)")]
		public string gearbox
		{
			get
			{
				return this._gearbox;
			}
			set
			{
				if ((this._gearbox != value))
				{
					this._gearbox = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_variant", DbType="NVarChar(40)")]
		public string variant
		{
			get
			{
				return this._variant;
			}
			set
			{
				if ((this._variant != value))
				{
					this._variant = value;
				}
			}
		}
	}
}
