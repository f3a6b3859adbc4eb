using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    [Collection("stand-in")]
    public class CarSelectionProviderTests
    {
        private readonly StandInFixture _db;
        private readonly CarSelectionProvider _provider;

        public CarSelectionProviderTests(StandInFixture db)
        {
            _db = db;
            _provider = new CarSelectionProvider(new SqlConnection(db.ConnectionString));
        }

        [Fact]
        public void SelectionListsFollowTheChosenItems()
        {
            int zeta = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "Zeta list");
            int alpha = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "Alpha list");
            int model = _db.Insert("INSERT INTO models (brand_id, model_name, ac_link) VALUES (@p0, @p1, @p2)", alpha, "A4", "AC1");
            int year = _db.Insert("INSERT INTO year_models (model_id, text_id, year_model) VALUES (@p0, 0, @p1)", model, "2008");
            _db.Execute("INSERT INTO dbo.type (type_id, type_name) VALUES (@p0, @p1)", "L1", "Lighting");
            int systemType = _db.Insert("INSERT INTO dbo.system_types (system_type, year_model_id) VALUES (@p0, @p1)", "L1", year);
            int code = _db.Insert("INSERT INTO dbo.system_codes (system_id, engine_code) VALUES (@p0, @p1)", systemType, "AWT");
            int label = _db.Insert("INSERT INTO dbo.system_labels (system_code_id, label) VALUES (@p0, @p1)", code, "Socket 1");

            var brands = _provider.GetBrands().Where(b => b.name.EndsWith(" list")).ToList();
            Assert.Equal(new[] { "Alpha list", "Zeta list" }, brands.Select(b => b.name));
            Assert.Equal(new[] { alpha.ToString(), zeta.ToString() }, brands.Select(b => b.id));

            var model1 = Assert.Single(_provider.GetModelsByBrand(alpha));
            Assert.Equal(new[] { model.ToString(), "A4" }, new[] { model1.id, model1.name });
            Assert.Empty(_provider.GetModelsByBrand(zeta));
            Assert.Equal("2008", Assert.Single(_provider.GetYearModelByModel(model)).name);
            var type = Assert.Single(_provider.GetSystemTypeByYearModel(year));
            Assert.Equal(new[] { systemType.ToString(), "Lighting" }, new[] { type.id, type.name });
            Assert.Equal("AWT", Assert.Single(_provider.GetCodeByType(systemType)).name);
            var socket = Assert.Single(_provider.GetLabelByCode(code));
            Assert.Equal(new[] { label.ToString(), "Socket 1" }, new[] { socket.id, socket.name });
        }

        [Fact]
        public void LookUpsFindTheCarsParts()
        {
            int brand = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "Lookup brand");
            int model = _db.Insert("INSERT INTO models (brand_id, model_name, ac_link) VALUES (@p0, @p1, @p2)", brand, "Lookup model", "LK1");
            int year = _db.Insert("INSERT INTO year_models (model_id, text_id, year_model) VALUES (@p0, 0, @p1)", model, "2010");
            int systemType = _db.Insert("INSERT INTO dbo.system_types (system_type, year_model_id) VALUES (@p0, @p1)", "IG", year);
            int code = _db.Insert("INSERT INTO dbo.system_codes (system_id, engine_code) VALUES (@p0, @p1)", systemType, "BKD");

            Assert.Equal(brand, _provider.GetBrand("Lookup brand").brand_id);
            Assert.Equal(model, _provider.GetModel(brand, null, "Lookup model", null).model_id);
            Assert.Equal(year, Assert.Single(_provider.GetYearModels("2010", model)).year_model_id);
            Assert.Equal(year, Assert.Single(_provider.GetYearModels(model)).year_model_id);
            Assert.Equal(year, _provider.GetYearId("2010", model));
            Assert.Equal(0, _provider.GetYearId("1999", model));
            Assert.Equal(year, _provider.GetFirstYearModelId(model));
            Assert.Equal(year, _provider.GetYearModel(model, "2010").year_model_id);
            Assert.Equal("2010", _provider.GetYearModel(brand, model, year).year_model1);
            Assert.Equal(code, _provider.GetSystemCode(year, "IG", "bkd").system_code_id);
            Assert.Equal("Lookup brand", _provider.Brands.Single(b => b.brand_id == brand).brand_name);
            Assert.Equal("LK1", _provider.Models.Single(m => m.model_id == model).ac_link);
            Assert.Equal(model, _provider.YearModels.Single(y => y.year_model_id == year).model_id);
        }

        [Fact]
        public void GetCarSelectionNamesTheBrandModelAndYear()
        {
            int brand = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "Selection brand");
            int model = _db.Insert("INSERT INTO models (brand_id, model_name, ac_link) VALUES (@p0, @p1, @p2)", brand, "Golf", "GF1");
            int year = _db.Insert("INSERT INTO year_models (model_id, text_id, year_model) VALUES (@p0, 0, @p1)", model, "2005");

            var selection = _provider.GetCarSelection(brand, model, year);

            Assert.Equal(new object[] { brand, "Selection brand", model, "Golf", year, "2005" },
                new object[] { selection.BrandId, selection.brand, selection.ModelId, selection.model, selection.YearId, selection.year });
            Assert.Empty(selection.EngineInfoCollection);
        }

        [Fact]
        public void GetBrandMatchesInAnyCase()
        {
            int brand = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "CaseBrand");

            Assert.Equal(brand, _provider.GetBrand("casebrand").brand_id);
            Assert.Equal(brand, _provider.GetBrand("CASEBRAND").brand_id);
            Assert.Null(_provider.GetBrand("CaseBrandX"));
        }

        [Fact]
        public void GetModelFiltersOnlyOnTheGivenArguments()
        {
            int brand = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "Filter brand");
            int first = _db.Insert("INSERT INTO models (brand_id, model_name, ac_link) VALUES (@p0, @p1, @p2)", brand, "Filter one", "FLT01");
            int second = _db.Insert("INSERT INTO models (brand_id, model_name, ac_link) VALUES (@p0, @p1, @p2)", brand, "Filter two", "FLT02");

            Assert.Equal(second, _provider.GetModel(null, second, null, null).model_id);
            Assert.Equal(second, _provider.GetModel(null, null, null, "FLT02").model_id);
            Assert.Equal(first, _provider.GetModel(brand, null, "", "FLT01").model_id);
            Assert.Null(_provider.GetModel(brand + 1000, null, "Filter one", null));
            Assert.NotNull(_provider.GetModel(null, null, null, null));
        }

        [Fact]
        public void GetCarSelectionOfIdsThatDontBelongTogetherIsNull()
        {
            int brand = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "Apart brand");
            int otherBrand = _db.Insert("INSERT INTO brands (brand_name) VALUES (@p0)", "Apart other");
            int model = _db.Insert("INSERT INTO models (brand_id, model_name, ac_link) VALUES (@p0, @p1, @p2)", brand, "Apart", "AP1");
            int otherModel = _db.Insert("INSERT INTO models (brand_id, model_name, ac_link) VALUES (@p0, @p1, @p2)", brand, "Apart 2", "AP2");
            int year = _db.Insert("INSERT INTO year_models (model_id, text_id, year_model) VALUES (@p0, 0, @p1)", model, "2001");

            Assert.Null(_provider.GetCarSelection(otherBrand, model, year));
            Assert.Null(_provider.GetCarSelection(brand, otherModel, year));
            Assert.Null(_provider.GetYearModel(otherBrand, model, year));
        }
    }
}
