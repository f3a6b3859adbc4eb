using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    [Collection("stand-in")]
    public class EngineCodeProviderTests
    {
        private readonly StandInFixture _db;
        private readonly EngineCodeProvider _provider;

        public EngineCodeProviderTests(StandInFixture db)
        {
            _db = db;
            _provider = new EngineCodeProvider(new SqlConnection(db.ConnectionString));
        }

        private void Brand(int brandId, string brandCode, int? enginePos, int? engineLength)
        {
            _db.Execute("INSERT INTO reg_brand (brand_id, brand_name, brand_code, engine_pos, engine_length) VALUES (@p0, @p1, @p2, @p3, @p4)",
                brandId, "Brand " + brandCode, brandCode, enginePos, engineLength);
        }

        private int Engine(string name, string newName)
        {
            return _db.Insert("INSERT INTO engines (name, new_name) VALUES (@p0, @p1)", name, newName);
        }

        [Fact]
        public void GetVariantEngineNamesReadsTheVariantAndBrandOfTheNumber()
        {
            Brand(401, "E4", null, null);
            int engine = Engine("CAYC", null);
            _db.Execute("INSERT INTO variant_engines (brand_id, variant, engine_id) VALUES (@p0, @p1, @p2)", 401, "1.6 TDI", engine);
            _db.Execute("INSERT INTO reg_numbers (regno, group_code, variant) VALUES (@p0, @p1, @p2)", "ENG401", "E4123", "1.6 TDI");

            Assert.Equal(new[] { "CAYC" }, _provider.GetVariantEngineNames("ENG401").ToArray());
            Assert.Equal(new[] { "CAYC" }, _provider.GetVariantEngineNames2("1.6 TDI", 401).ToArray());
            Assert.Empty(_provider.GetVariantEngineNames2("1.6 TDI", 402));
        }

        [Fact]
        public void GetVariantEngineNamesOfAnUnknownNumberIsEmpty()
        {
            Assert.Empty(_provider.GetVariantEngineNames("NONE00"));
        }

        [Fact]
        public void VinEngineNamesComeFromTheEngineCodeInTheVin()
        {
            Brand(501, "E5", 4, 3);
            int plain = Engine("AXR", null);
            int renamed = Engine("BKC", "1.9 TDI");
            _db.Execute("INSERT INTO vin_engines_brand (brand_id, engine_code, engine_id) VALUES (@p0, @p1, @p2)", 501, "XYZ", plain);
            _db.Execute("INSERT INTO vin_engines_brand (brand_id, engine_code, engine_id) VALUES (@p0, @p1, @p2)", 501, "XYZ", renamed);
            _db.Execute("INSERT INTO vin_engines_brand (brand_id, engine_code, engine_id) VALUES (@p0, @p1, @p2)", 501, "XYQ", plain);
            int modelCode = _db.Insert("INSERT INTO model_codes (brand_id, model_code, model_name) VALUES (@p0, @p1, @p2)", 501, "1K", "Golf");
            _db.Execute("INSERT INTO vin_engines_model (brand_id, model_code_id, engine_code, engine_id) VALUES (@p0, @p1, @p2, @p3)", 501, modelCode, "XYZ", renamed);
            _db.Execute("INSERT INTO variant_engines (brand_id, variant, engine_id) VALUES (@p0, @p1, @p2)", 501, "Golf", plain);
            Brand(502, "E6", 4, 3);
            var brand = new VinDecodeDataProvider(new SqlConnection(_db.ConnectionString)).GetBrand(501);

            Assert.Equal(new[] { "1.9 TDI", "AXR" }, _provider.GetVinEngineNamesForBrand("E5", "WVWXYZ12345678901").OrderBy(n => n));
            Assert.Equal("1.9 TDI", _provider.GetVinEngineNamesForModel(brand, modelCode, "WVWXYZ12345678901"));
            Assert.Null(_provider.GetVinEngineNamesForModel(brand, modelCode, "WVWAAA12345678901"));
            var codes = _provider.GetSupportedBrandCodes().ToList();
            Assert.Contains("E5", codes);
            Assert.DoesNotContain("E6", codes);
        }

        [Fact]
        public void VinEngineNamesNeedTheBrandsEnginePosition()
        {
            Brand(503, "E7", null, 3);
            int engine = Engine("CBAB", null);
            _db.Execute("INSERT INTO vin_engines_brand (brand_id, engine_code, engine_id) VALUES (@p0, @p1, @p2)", 503, "XYZ", engine);
            var brand = new VinDecodeDataProvider(new SqlConnection(_db.ConnectionString)).GetBrand(503);

            Assert.Empty(_provider.GetVinEngineNamesForBrand("E7", "WVWXYZ12345678901"));
            Assert.Null(_provider.GetVinEngineNamesForModel(brand, 0, "WVWXYZ12345678901"));
        }

        [Fact]
        public void ModelCodesMapperRulesReplaceAPartOfTheEngineCode()
        {
            Brand(504, "E8", 4, 3);
            var brand = new VinDecodeDataProvider(new SqlConnection(_db.ConnectionString)).GetBrand(504);
            int mapped = _db.Insert("INSERT INTO model_codes (brand_id, model_code, model_name) VALUES (@p0, @p1, @p2)", 504, "3C", "Passat");
            _db.Execute("INSERT INTO model_codes_mapper (model_code_id, position, input, output) VALUES (@p0, @p1, @p2, @p3)", mapped, 1, "X", "B");
            _db.Execute("INSERT INTO vin_engines_model (brand_id, model_code_id, engine_code, engine_id) VALUES (@p0, @p1, @p2, @p3)", 504, mapped, "ABC", Engine("BMP", null));
            int unmapped = _db.Insert("INSERT INTO model_codes (brand_id, model_code, model_name) VALUES (@p0, @p1, @p2)", 504, "3D", "Phaeton");
            _db.Execute("INSERT INTO model_codes_mapper (model_code_id, position, input, output) VALUES (@p0, @p1, @p2, @p3)", unmapped, 0, "A", "Z");
            _db.Execute("INSERT INTO vin_engines_model (brand_id, model_code_id, engine_code, engine_id) VALUES (@p0, @p1, @p2, @p3)", 504, unmapped, "AXC", Engine("BMK", null));

            // The rule at position 1 turns AXC into ABC, which is stored.
            Assert.Equal("BMP", _provider.GetVinEngineNamesForModel(brand, mapped, "WVWAXC12345678901"));
            // ZXC is not stored, so the raw AXC is looked up instead.
            Assert.Equal("BMK", _provider.GetVinEngineNamesForModel(brand, unmapped, "WVWAXC12345678901"));

            // The X read at the first rule's position 0 is no rule's input there, so the rule for an
            // X at position 2 must not turn XYC into XYB.
            int twoRules = _db.Insert("INSERT INTO model_codes (brand_id, model_code, model_name) VALUES (@p0, @p1, @p2)", 504, "3E", "Touareg");
            _db.Execute("INSERT INTO model_codes_mapper (model_code_id, position, input, output) VALUES (@p0, @p1, @p2, @p3)", twoRules, 0, "Q", "W");
            _db.Execute("INSERT INTO model_codes_mapper (model_code_id, position, input, output) VALUES (@p0, @p1, @p2, @p3)", twoRules, 2, "X", "B");
            _db.Execute("INSERT INTO vin_engines_model (brand_id, model_code_id, engine_code, engine_id) VALUES (@p0, @p1, @p2, @p3)", 504, twoRules, "XYB", Engine("BAC", null));
            _db.Execute("INSERT INTO vin_engines_model (brand_id, model_code_id, engine_code, engine_id) VALUES (@p0, @p1, @p2, @p3)", 504, twoRules, "XYC", Engine("BKS", null));
            Assert.Equal("BKS", _provider.GetVinEngineNamesForModel(brand, twoRules, "WVWXYC12345678901"));
        }
    }
}
