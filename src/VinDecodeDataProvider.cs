/*
 * Implements the VIN decode lookups over three LINQ to SQL repositories for brands, model codes
 * and WMI brands. All three are built on one DataContextFactory for the given connection. Single
 * results come from FirstOrDefault and lists from FindAll followed by ToList. The Dispose pattern
 * releases the repositories once, either explicitly or from the finalizer.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RegLinkBase.Repositories;
using RegLinkBase.Repositories.Interfaces;

namespace RegLinkBase.Providers
{
    public class VinDecodeDataProvider : IVinDecodeDataProvider
    {
        private readonly IRepository<reg_brand> _regBrandRepository;

        private readonly IRepository<model_code> _modelCodesRepository;

        private readonly IRepository<wmi_brand> _wmiBrandRepository;

        bool disposed;

        public VinDecodeDataProvider(IDbConnection connection)
        {
            // The one factory is handed to all three repositories below.
            IDataContextFactory dataContextFactory = new DataContextFactory<LinkingDataContext>(connection);
            _regBrandRepository = new Repositories.Repository<reg_brand>(dataContextFactory);
            _modelCodesRepository = new Repositories.Repository<model_code>(dataContextFactory);
            _wmiBrandRepository = new Repositories.Repository<wmi_brand>(dataContextFactory);
        }

        public reg_brand GetBrand(string brandCode)
        {
            // Returns null when no brand has this code.
            return _regBrandRepository.FirstOrDefault(r => r.brand_code == brandCode);
        }

        public reg_brand GetBrand(int brandId)
        {
            return _regBrandRepository.FirstOrDefault(r => r.brand_id == brandId);
        }

        public List<model_code> GetModelsByModelCode(int brandId, string modelCode)
        {
            // modelCode is compared as given. GetModelCodes, by contrast, returns trimmed codes.
            return _modelCodesRepository.FindAll(mc => mc.model_code1 == modelCode && mc.brand_id == brandId).ToList();
        }

        public string GetGroupCode(string brandName)
        {
            // Matches case-insensitively only if brandName is already lower case; with no matching
            // brand, FirstOrDefault returns null and reading brand_code throws.
            return _regBrandRepository.FirstOrDefault(r => r.brand_name.ToLower().Contains(brandName)).brand_code;
        }

        public string GetWmiGroupCode(string vin)
        {
            // Matches the VIN's first three characters against wmi. With no match, a new wmi_brand
            // stands in, so the caller gets its default brand_code instead of an exception.
            wmi_brand wmiBrand = _wmiBrandRepository.FirstOrDefault(w => w.wmi == vin.Substring(0, 3)) ?? new wmi_brand();
            return wmiBrand.brand_code;
        }
        public List<string> GetModelCodes(int? brandId)
        {
            // A null brandId returns an empty list without querying. For example, brandId 5
            // returns each model code of brand 5 with its surrounding whitespace removed.
            return brandId.HasValue ? 
                (from m in _modelCodesRepository.FindAll(mc => mc.brand_id == brandId) 
                 select m.model_code1.Trim()).ToList() : new List<string>();
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            // Cleanup is done at this point, so the finalizer does not need to run.
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!disposed)
            {
                // On the finalizer path this is false, and managed objects are left alone because
                // they may already be finalized.
                if (disposing)
                {
                    // Dispose managed resources.
                    _regBrandRepository.Dispose();
                    _modelCodesRepository.Dispose();
                }
            }
            // Set after the check, so repeated calls do nothing more.
            disposed = true;
        }

        ~VinDecodeDataProvider()
        {
            // Reached only when Dispose was never called.
            Dispose(false);
        }
        #endregion
    }
}
