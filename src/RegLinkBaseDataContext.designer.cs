#pragma warning disable 1591

namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="e-locate")]
	public partial class RegLinkBaseDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
    public RegLinkBaseDataContext() : 
   
            base(global::RegLinkBase.Providers.Properties.Settings.Default.e_locateConnectionString1, mappingSource)
    {
   
        OnCreated();
    }
    
    public RegLinkBaseDataContext(string connection) : 
   
            base(connection, mappingSource)
    {
   
        OnCreated();
    }
    
    public RegLinkBaseDataContext(System.Data.IDbConnection connection) : 
   
            base(connection, mappingSource)
    {
   
        OnCreated();
    }
    
    public RegLinkBaseDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
   
            base(connection, mappingSource)
    {
   
        OnCreated();
    }
    
    public RegLinkBaseDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
   
            base(connection, mappingSource)
    {
   
        OnCreated();
    }
    
    public System.Data.Linq.Table<brand> brands
    {
        get
        {
            return this.GetTable<brand>();
        }
    }
    
    public System.Data.Linq.Table<year_model> year_models
    {
        get
        {
            return this.GetTable<year_model>();
        }
    }
    
    public System.Data.Linq.Table<coordinate> coordinates
    {
        get
        {
            return this.GetTable<coordinate>();
        }
    }
    
    public System.Data.Linq.Table<system_code> system_codes
    {
        get
        {
            return this.GetTable<system_code>();
        }
    }
    
    public System.Data.Linq.Table<system_label> system_labels
    {
        get
        {
            return this.GetTable<system_label>();
        }
    }
    
    public System.Data.Linq.Table<system_type> system_types
    {
        get
        {
            return this.GetTable<system_type>();
        }
    }
    
    public System.Data.Linq.Table<type> types
    {
        get
        {
            return this.GetTable<type>();
        }
    }
    
    public System.Data.Linq.Table<report_type> report_types
    {
        get
        {
            return this.GetTable<report_type>();
        }
    }
    
    public System.Data.Linq.Table<error_link> error_links
    {
        get
        {
            return this.GetTable<error_link>();
        }
    }
    
    public System.Data.Linq.Table<plug_pictures_in_year_model> plug_pictures_in_year_models
    {
        get
        {
            return this.GetTable<plug_pictures_in_year_model>();
        }
    }
    
    public System.Data.Linq.Table<plug_pictures_in_model> plug_pictures_in_models
    {
        get
        {
            return this.GetTable<plug_pictures_in_model>();
        }
    }
    
    public System.Data.Linq.Table<plug_picture> plug_pictures
    {
        get
        {
            return this.GetTable<plug_picture>();
        }
    }
    
    public System.Data.Linq.Table<model> models
    {
        get
        {
            return this.GetTable<model>();
        }
    }
    
    public System.Data.Linq.Table<support_info> support_infos
    {
        get
        {
            return this.GetTable<support_info>();
        }
    }
    
    public System.Data.Linq.Table<reg_number> reg_numbers
    {
        get
        {
            return this.GetTable<reg_number>();
        }
    }
    
	[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetRandomRows")]
	public ISingleResult<reg_number> GetRandomRows([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> brandId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> sampleSize)
	{
		IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), brandId, sampleSize);
		return ((ISingleResult<reg_number>)(result.ReturnValue));
	}
}
}
#pragma warning restore 1591
