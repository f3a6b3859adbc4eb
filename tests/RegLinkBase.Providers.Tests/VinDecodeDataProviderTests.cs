/*
 * Tests VinDecodeDataProvider lookups against seeded rows. These cover the brand code found from a
 * VIN's leading WMI through wmi_brand, a brand by code or by id, models by model code, a group
 * code from a name fragment and a brand's model codes. A second test shows that unknown or null
 * input gives null or an empty result.
 */
using System.Data.SqlClient;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    [Collection("stand-in")]
    public class VinDecodeDataProviderTests
    {
        private readonly StandInFixture _db;
        private readonly VinDecodeDataProvider _provider;

        public VinDecodeDataProviderTests(StandInFixture db)
        {
            _db = db;
            _provider = new VinDecodeDataProvider(new SqlConnection(db.ConnectionString));
        }

        [Fact]
        public void DecodesTheBrandAndModelCodesOfAVin()
        {
            _db.Execute("INSERT INTO reg_brand (brand_id, brand_name, brand_code) VALUES (@p0, @p1, @p2)", 601, "Volkswagen", "V6");
            _db.Execute("INSERT INTO dbo.wmi_brand (wmi, brand_code) VALUES (@p0, @p1)", "WV6", "V6");
            // The code is stored with trailing spaces; the assertion on GetModelCodes expects "1K"
            // back.
            int golf = _db.Insert("INSERT INTO model_codes (brand_id, model_code, model_name) VALUES (@p0, @p1, @p2)", 601, "1K  ", "Golf");
            _db.Insert("INSERT INTO model_codes (brand_id, model_code, model_name) VALUES (@p0, @p1, @p2)", 601, "3C", "Passat");

            // The VIN begins with WV6, the WMI mapped to V6 above.
            Assert.Equal("V6", _provider.GetWmiGroupCode("WV6ZZZ1KZ8W000001"));
            Assert.Equal(601, _provider.GetBrand("V6").brand_id);
            Assert.Equal("Volkswagen", _provider.GetBrand(601).brand_name);
            // Assert.Single requires exactly one match, whose id must equal the identity Insert
            // returned for Golf.
            Assert.Equal(golf, Assert.Single(_provider.GetModelsByModelCode(601, "1K  ")).model_code_id);
            // A lowercase fragment of "Volkswagen" resolves to its brand code.
            Assert.Equal("V6", _provider.GetGroupCode("volks"));
            Assert.Equal(new[] { "1K", "3C" }, _provider.GetModelCodes(601));
        }

        [Fact]
        public void UnknownInputsDecodeToNothing()
        {
            // A null brand id yields an empty list rather than an exception.
            Assert.Empty(_provider.GetModelCodes(null));
            Assert.Null(_provider.GetWmiGroupCode("QQQ00000000000000"));
            Assert.Null(_provider.GetBrand("Q9"));
        }
    }
}
