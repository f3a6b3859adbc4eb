/*
 * Opens a LINQ to SQL session over the database named in the DatabaseAttribute and exposes eight
 * of its tables as queryable, change-tracked Table properties. Each constructor hands a connection
 * and a mapping source to DataContext and then calls OnCreated, so setup in another part of the
 * partial class runs only after the base is ready. Entities read through these tables stay tracked
 * by this instance until SubmitChanges writes their edits back.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="e-locate")]
	public partial class LinkingDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// A single attribute mapping source is shared by every instance built without an explicit
		/// one, so the mapping read from the entity attributes is built once and reused.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		#region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// Takes its connection string from the application settings, so pointing at another
		/// database needs only a settings change.
		/// </summary>
		public LinkingDataContext() : 
				base(global::RegLinkBase.Providers.Properties.Settings.Default.e_locateConnectionString1, mappingSource)
		{
			OnCreated();
		}
		
		public LinkingDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public LinkingDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public LinkingDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public LinkingDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<reg_brand> reg_brands
		{
			get
			{
				return this.GetTable<reg_brand>();
			}
		}
		
		public System.Data.Linq.Table<model_code> model_codes
		{
			get
			{
				return this.GetTable<model_code>();
			}
		}
		
		public System.Data.Linq.Table<variant_engine> variant_engines
		{
			get
			{
				return this.GetTable<variant_engine>();
			}
		}
		
		public System.Data.Linq.Table<vin_engines_brand> vin_engines_brands
		{
			get
			{
				return this.GetTable<vin_engines_brand>();
			}
		}
		
		public System.Data.Linq.Table<vin_engines_model> vin_engines_models
		{
			get
			{
				return this.GetTable<vin_engines_model>();
			}
		}
		
		public System.Data.Linq.Table<wmi_brand> wmi_brands
		{
			get
			{
				return this.GetTable<wmi_brand>();
			}
		}
		
		public System.Data.Linq.Table<engine> engines
		{
			get
			{
				return this.GetTable<engine>();
			}
		}
		
		public System.Data.Linq.Table<model_codes_mapper> model_codes_mappers
		{
			get
			{
				return this.GetTable<model_codes_mapper>();
			}
		}
	}
}
