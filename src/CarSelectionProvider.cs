/*
 * Reads car catalog data through the inherited _provider: brands, their models, each model's year
 * models, and then system types, engine codes and labels. The QueryResult methods project rows to
 * id/name pairs with the id turned into a string, so a caller can list one level, pick an id and
 * pass it to the next. GetBrands feeds GetModelsByBrand, which feeds GetYearModelByModel, which
 * feeds GetSystemTypeByYearModel. Single-entity lookups end in FirstOrDefault, giving null, or 0
 * for int ids, when nothing matches. GetCarSelection builds on GetYearModel to confirm that a
 * brand, model and year model id belong together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RegLinkBase.Providers.Abstract;
using RegLinkBase.Providers.Interfaces;
using RegLinkBase.Providers.Types;

namespace RegLinkBase.Providers
{
    public class CarSelectionProvider : CommonDataProvider, ICarSelectionProvider
    {
        public CarSelectionProvider(IDbConnection connection) : base(connection) { }
        /// <summary>
        /// Same as the single-argument constructor, but also hands supressLog to the base class.
        /// </summary>
        public CarSelectionProvider(IDbConnection connection, bool supressLog):base(connection, supressLog) {}

        /// <summary>
        /// These properties return unexecuted queries, so callers can add filters that run only
        /// when enumerated.
        /// </summary>
        public IQueryable<brand> Brands
        {
            get { return _provider.brands.AsQueryable(); }
        }

        public IQueryable<model> Models
        {
            get { return _provider.models.AsQueryable(); }
        }

        public IQueryable<year_model> YearModels
        {
            get { return _provider.year_models.AsQueryable(); }
        }

        public brand GetBrand(string brandName)
        {
            // Both sides are lowercased, so names that differ only in case match, and the first
            // such brand is returned.
            return _provider.brands.Where(b => b.brand_name.ToLower() == brandName.ToLower()).FirstOrDefault();
        } 

        /// <summary>
        /// Returns every year model of the model with that exact name, so duplicates show up as
        /// more than one item.
        /// </summary>
        public List<year_model> GetYearModels(string yearModelName, int modelId)
        {
            return _provider.year_models.Where(
                        y=>y.year_model1== yearModelName &&
                           y.model_id == modelId).ToList();
        }

        /// <summary>
        /// Returns 0 when no row matches, because FirstOrDefault on an int yields its default;
        /// callers can't tell that from a real id of 0.
        /// </summary>
        public int GetYearId(string yearModelName, int modelId)
        {
            var query = _provider.year_models.Where(
                        y => y.year_model1 == yearModelName &&
                           y.model_id == modelId)
                        .Select(y=>y.year_model_id);
            return query.FirstOrDefault();
        }

        public List<year_model> GetYearModels(int modelId)
        {
            return _provider.year_models.Where(y => y.model_id == modelId).ToList();    
        }

        /// <summary>
        /// With no OrderBy, which row counts as first is left to the data source; returns 0 for a
        /// model without year models.
        /// </summary>
        public int GetFirstYearModelId(int modelId)
        {
            return _provider.year_models
                .Where(y => y.model_id == modelId)
                .Select(y => y.year_model_id)
                .FirstOrDefault();   
        }

        /// <summary>
        /// Unlike GetYearModels, this returns only one match, or null.
        /// </summary>
        public year_model GetYearModel(int modelId, string yearModel)
        {
            return _provider.year_models
                    .Where(
                        m =>
                        m.year_model1 == yearModel &&
                        m.model_id == modelId
                    ).FirstOrDefault();
        }

        /// <summary>
        /// The brand check goes through the year model's model, so a year model id paired with a
        /// model or brand it doesn't belong to gives null.
        /// </summary>
        public year_model GetYearModel(int brandId, int modelId, int yearModelId)
        {
            return _provider.year_models
                    .Where(
                        y =>
                        y.year_model_id == yearModelId &&
                        y.model_id == modelId &&
                        y.model.brand_id == brandId
                    ).FirstOrDefault();
        }

        /// <summary>
        /// Null when the three ids don't belong together. EngineInfoCollection stays empty for the
        /// caller to fill.
        /// </summary>
        public CarSelect GetCarSelection(int brandId, int modelId, int yearModelId)
        {
            // Brand and model names below are read through navigation properties of this year
            // model, not looked up from brandId or modelId.
            year_model yearModel = GetYearModel(brandId, modelId, yearModelId);
            if (yearModel == null)
                return null;

            return new CarSelect
            {
                BrandId = brandId,
                brand = yearModel.model.brand.brand_name,
                ModelId = modelId,
                model = yearModel.model.model_name,
                YearId = yearModelId,
                year = yearModel.year_model1
            };
        }

        /// <summary>
        /// Each supplied argument narrows the query. A null id or a null or empty string adds no
        /// filter, so calling with all four empty returns the first model of any brand.
        /// </summary>
        public model GetModel(int? brandId, int? modelId, string modelName, string ac_id)
        {
            var query = from s in _provider.models
                        select s;

            if (brandId.HasValue)
                query = query.Where(w => w.brand_id == brandId.Value);

            if (modelId.HasValue)
                query = query.Where(w => w.model_id == modelId.Value);

            if(!string.IsNullOrEmpty(modelName))
                query = query.Where(w => w.model_name == modelName);

            if (!string.IsNullOrEmpty(ac_id))
                query = query.Where(w => w.ac_link == ac_id);

            return query.FirstOrDefault();
        }

        /// <summary>
        /// Sorted by name; the other list methods below apply no ordering.
        /// </summary>
        public List<QueryResult> GetBrands()
        {
            var query = _provider.brands.OrderBy(b => b.brand_name)
                                  .Select(b => new QueryResult{
                                      id = b.brand_id.ToString(),
                                      name = b.brand_name
                                 });
            return query.ToList();
        }

        public List<QueryResult> GetModelsByBrand(int brandId)
        {
            var query = _provider.models.Where(m => m.brand_id == brandId)
                                  .Select(m => new QueryResult
                                  {
                                      id = m.model_id.ToString(),
                                      name = m.model_name
                                  });
            return query.ToList();
        }

        public List<QueryResult> GetYearModelByModel(int modelId)
        {
            var query = _provider.year_models.Where(m => m.model_id == modelId)
                                  .Select(m => new QueryResult
                                  {
                                      id = m.year_model_id.ToString(),
                                      name = m.year_model1
                                  });
            return query.ToList();
        }

        public List<QueryResult> GetSystemTypeByYearModel(int yearModelId)
        {
            // Joins type rows to system_type rows whose system_type1 equals the type's type_id,
            // keeping rows of the given year model.
            var query = from t in _provider.types
                        join m in _provider.system_types
                            on t.type_id equals m.system_type1
                        where m.year_model_id == yearModelId

                        select new QueryResult
                        {
                            // The id is the system_type row's own id, while the name comes from
                            // the joined type row.
                            id = m.system_type_id.ToString(),
                            name = t.type_name
                        };
            
            return query.ToList();
        }

        public List<QueryResult> GetCodeByType(int typeId)
        {
            var query = _provider.system_codes.Where(m => m.system_id == typeId)
                                  .Select(m => new QueryResult
                                  {
                                      id = m.system_code_id.ToString(),
                                      name = m.engine_code
                                  });
            return query.ToList();
        }

        public List<QueryResult> GetLabelByCode(int systemCodeId)
        {
            var query = _provider.system_labels.Where(m => m.system_code_id == systemCodeId)
                                  .Select(m => new QueryResult
                                  {
                                      id = m.code_label_id.ToString(),
                                      name = m.label
                                  });
            return query.ToList();
        }

        /// <summary>
        /// Walks from each matching system_type to its system_codes. The year model and systemType
        /// must match exactly, while engineCode is compared case-insensitively by lowering both
        /// sides.
        /// </summary>
        public system_code GetSystemCode(int yearModelId, string systemType, string engineCode)
        {
            var query = from t in _provider.system_types
                        from c in t.system_codes
                        where t.year_model_id == yearModelId && t.system_type1 == systemType && c.engine_code.ToLower() == engineCode.ToLower()
                        select c;
            
            return query.FirstOrDefault();
        }
    }
}
