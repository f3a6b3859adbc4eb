using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using RegLinkBase.Providers.Abstract;
using RegLinkBase.Providers.Interfaces;
using RegLinkBase.Repositories;
using RegLinkBase.Repositories.Interfaces;
using System.Data.Linq;

namespace RegLinkBase.Providers
{
    public class EngineCodeProvider : LinkingDataProvider, IEngineCodeProvider
    {
        private readonly IRepository<reg_brand> _brandRepository;
        private readonly IRepository<variant_engine> _variantEngineRepository;
        private readonly IRepository<engine> _engineRepository;

        /// <summary>
        /// Construct us.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public EngineCodeProvider(IDbConnection connection)
            : base(connection)
        {
            // All three repositories share one context factory built on the same connection, so
            // their queries can be joined together.
            IDataContextFactory contextFactory = new DataContextFactory<LinkingDataContext>(connection);
            _brandRepository = new Repository<reg_brand>(contextFactory);
            _variantEngineRepository = new Repository<variant_engine>(contextFactory);
            _engineRepository = new Repository<engine>(contextFactory);
        }

        /// <summary>
        /// The registration number gives the variant and, in the first two characters of its
        /// group code, the brand; empty for an unknown number.
        /// </summary>
        public IEnumerable<string> GetVariantEngineNames(string regno)
        {
            var regBrand = (from r in _provider.GetTable<reg_number>()
                            join b in _provider.reg_brands on r.group_code.Substring(0, 2) equals b.brand_code
                            where r.regno == regno
                            select new { r.variant, b.brand_id }).FirstOrDefault();

            if (regBrand == null)
            {
                return new List<string>();
            }
            return GetVariantEngineNames2(regBrand.variant, regBrand.brand_id);
        }

        /// <summary>
        /// The brand's engine position and length cut the engine code out of the VIN; empty when
        /// the brand has no engine position or length.
        /// </summary>
        public IEnumerable<string> GetVinEngineNamesForBrand(string groupcode, string vin)
        {
            reg_brand currentBrand = _brandRepository.FirstOrDefault(b => b.brand_code == groupcode);
            if (currentBrand == null || currentBrand.engine_length == null || currentBrand.engine_pos == null)
            {
                return new List<string>();
            }

            var engineCode = vin.Substring((int)currentBrand.engine_pos - 1, (int)currentBrand.engine_length);
            List<engine> engines = _provider.vin_engines_brands
                .Where(veb => veb.brand_id == currentBrand.brand_id && veb.engine_code == engineCode)
                .Select(veb => veb.engine).ToList();

            //if we had mapped engine name, use it!
            return engines.Select(e => string.IsNullOrEmpty(e.new_name) ? e.name : e.new_name).ToList();
        }

        /// <summary>
        /// Returns a lazy query: nothing runs until the caller enumerates it, and one name is
        /// yielded per matching variant_engine row, so duplicates are possible.
        /// </summary>
        public IEnumerable<string> GetVariantEngineNames2(string variant, int brandId)
        {
            return _variantEngineRepository.FindAll(ve => ve.brand_id == brandId && ve.variant == variant)
                .Join(_engineRepository.All(),
                    ve => ve.engine_id,
                    e => e.engine_id,
                    (ve, e) => e.name);
        }

        /// <summary>
        /// Returns null when the brand has no engine position or length, or when no engine matches
        /// either the mapped or the raw code.
        /// </summary>
        public string GetVinEngineNamesForModel(reg_brand currentBrand, int modelCodeId, string vin)
        {
            if (currentBrand.engine_length == null || currentBrand.engine_pos == null)
            {
                return null;
            }

            List<model_codes_mapper> modelCodesMapper = _provider.model_codes_mappers.Where(m => m.model_code_id == modelCodeId).ToList();

            // The engine position is 1-based, so a position of 4 with a length of 2 reads
            // vin[3..4]. A VIN shorter than position plus length throws.
            var engineCode = vin.Substring((int)currentBrand.engine_pos - 1, (int)currentBrand.engine_length);
            engineCode = ReplaceAt(engineCode, modelCodesMapper);

            vin_engines_model vem = _provider.vin_engines_models.FirstOrDefault(vem1 => vem1.model_code_id == modelCodeId && vem1.engine_code == engineCode);
            
            //if not found make query using the unmapped engine_code
            if (vem == null)
            {
                // Falls back to the raw code taken from the VIN, because the mapping may have
                // produced a code that is not stored.
                engineCode = vin.Substring((int)currentBrand.engine_pos - 1, (int)currentBrand.engine_length);
                vem = _provider.vin_engines_models.FirstOrDefault(vem1 => vem1.model_code_id == modelCodeId && vem1.engine_code == engineCode);
            }

            if (vem != null)
            {
                //if we had mapped engine name, use it!
                if (!string.IsNullOrEmpty(vem.engine.new_name))
                {
                    return vem.engine.new_name;
                }
                return vem.engine.name;
            }

            return null;
        }

        /// <summary>
        /// Get All the Brand Codes that we support in Engine Code Extraction.
        /// Because only certain brands have Engines in our database it only returns those brands.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetSupportedBrandCodes()
        {
            // The join keeps only brands that have at least one variant_engine row, and Distinct
            // removes the repeats that the join produces.
            return _provider.reg_brands.Join(_provider.variant_engines,
                r => r.brand_id,
                ve => ve.brand_id,
                (r, ve) => r.brand_code).Distinct();
        }

        /// <summary>
        /// Replace a part of engine code, if there is any rule concerning it in model_codes_mapper table
        /// </summary>
        /// <param name="engineCode"></param>
        /// <param name="mappers"></param>
        /// <returns></returns>
        private string ReplaceAt(string engineCode, List<model_codes_mapper> mappers)
        {
            if (mappers.Count == 0)
            {
                return engineCode;

            }
            // Throws if the first mapper's position plus its input length runs past the end of
            // engineCode.
            string charToReplace = engineCode.Substring(mappers.First().position, mappers.First().input.Length);
            model_codes_mapper map = mappers.FirstOrDefault(m => m.position == mappers.First().position && m.input == charToReplace);
            if (map != null)
            {
                var charMap = new StringBuilder();
                if (map.position > 0)
                {
                    charMap.Append(engineCode.Substring(0, map.position));
                }
                charMap.Append(map.output);
                if (engineCode.Length > map.position + map.input.Length)
                {
                    charMap.Append(engineCode.Substring(map.position + map.input.Length));
                }
                engineCode = charMap.ToString();
            }

            return engineCode;
        }
    }
}
