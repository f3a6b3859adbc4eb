/*
 * Declares the disposable car selection data source. It exposes the brand, model and year-model
 * tables as queries and offers lookups that narrow a choice step by step: brand to models to year
 * models to system codes. Most list lookups return QueryResult items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RegLinkBase.Providers.Types;

namespace RegLinkBase.Providers.Interfaces
{
    /// <summary>
    /// Provides access to car selection data
    /// </summary>
    public interface ICarSelectionProvider : IDisposable
    {
        /// <summary>
        /// IQueryable lets callers add filters that become part of the query before it runs.
        /// </summary>
        IQueryable<brand> Brands { get; }
        IQueryable<model> Models { get; }
        IQueryable<year_model> YearModels { get; }
        
        CarSelect GetCarSelection(int brandId, int modelId, int yearModelId);
        brand GetBrand(string brandName);
        List<QueryResult> GetBrands();
        List<QueryResult> GetCodeByType(int typeId);
        List<QueryResult> GetLabelByCode(int systemCodeId);
        List<QueryResult> GetYearModelByModel(int modelId);
        model GetModel(int? brandId, int? modelId, string modelName, string ac_id);
        List<QueryResult> GetModelsByBrand(int brandId);
        system_code GetSystemCode(int yearModelId, string systemType, string engineCode);
        List<QueryResult> GetSystemTypeByYearModel(int yearModelId);
        int GetYearId(string yearModelName, int modelId);
        List<year_model> GetYearModels(int modelId);
        List<year_model> GetYearModels(string yearModelName, int modelId);
        /// <summary>
        /// This overload finds a year model by its name within a model. The overload below uses
        /// brand, model and year-model ids.
        /// </summary>
        year_model GetYearModel(int modelId, string yearModel);
        year_model GetYearModel(int brandId, int modelId, int yearModelId);
        int GetFirstYearModelId(int modelId);
    }
}
