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
    }
}
