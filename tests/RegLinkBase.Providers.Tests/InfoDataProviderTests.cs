using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    [Collection("stand-in")]
    public class InfoDataProviderTests
    {
        private readonly StandInFixture _db;
        private readonly InfoDataProvider _provider;

        public InfoDataProviderTests(StandInFixture db)
        {
            _db = db;
            _provider = new InfoDataProvider(new SqlConnection(db.ConnectionString));
        }

        [Fact]
        public void MarkersAndMaximaComeFromTheSystemCodes()
        {
            int year = _db.Insert("INSERT INTO year_models (model_id, text_id, year_model) VALUES (0, 0, @p0)", "2012");
            int otherYear = _db.Insert("INSERT INTO year_models (model_id, text_id, year_model) VALUES (0, 0, @p0)", "2013");
            int systemType = _db.Insert("INSERT INTO dbo.system_types (system_type, year_model_id) VALUES (@p0, @p1)", "MK", year);
            int otherType = _db.Insert("INSERT INTO dbo.system_types (system_type, year_model_id) VALUES (@p0, @p1)", "MK", otherYear);
            int left = _db.Insert("INSERT INTO dbo.coordinates (coordinate_name, x, y) VALUES (@p0, @p1, @p2)", "L", 12, 40);
            int right = _db.Insert("INSERT INTO dbo.coordinates (coordinate_name, x, y) VALUES (@p0, @p1, @p2)", "R", 80, 41);
            int code = 0;
            foreach (var engine in new[] { new { code = "M1", at = left }, new { code = "M2", at = right }, new { code = "M3", at = right } })
            {
                code = _db.Insert("INSERT INTO dbo.system_codes (system_id, coordinate_id, engine_code) VALUES (@p0, @p1, @p2)", systemType, engine.at, engine.code);
            }
            for (int i = 0; i < 9; i++)
            {
                _db.Insert("INSERT INTO dbo.system_codes (system_id, coordinate_id, engine_code) VALUES (@p0, @p1, @p2)", otherType, left, "M1");
            }
            for (int i = 0; i < 7; i++)
            {
                _db.Insert("INSERT INTO dbo.system_labels (system_code_id, label) VALUES (@p0, @p1)", code, "Socket " + i);
            }

            var markers = _provider.GetMarkers(year, new List<string> { "M1", "M2" });

            Assert.Equal(new[] { "M1 12,40", "M2 80,41" }, markers.Select(m => m.EngineCode + " " + m).OrderBy(m => m));
            Assert.Equal(7, _provider.GetMaxAmountSocket());
            Assert.Equal(9, _provider.GetMaxEngineCode());
        }

        [Fact]
        public void GetReportTypesListsEveryType()
        {
            int type = _db.Insert("INSERT INTO dbo.report_type (report_type) VALUES (@p0)", "Wrong engine");

            Assert.Equal("Wrong engine", _provider.GetReportTypes().Single(t => t.type_id == type).report_type1);
        }

        [Fact]
        public void GetInfoCountsTheViewAndSavesIt()
        {
            int info = _db.Insert("INSERT INTO dbo.support_info (model_id, support_info, date_modified, count) VALUES (@p0, @p1, @p2, @p3)",
                701, "Check the relay first.", new DateTime(2011, 5, 6, 7, 8, 9, 123), 3);

            var support = _provider.GetInfo(701);

            Assert.Equal(new object[] { info, "Check the relay first.", 4 }, new object[] { support.support_info_id, support.support_info1, support.count });
            Assert.Equal(4, _db.Execute("SELECT count FROM dbo.support_info WHERE support_info_id = @p0", info));
        }

        [Fact]
        public void GetInfoOfAModelWithoutSupportInfoIsNull()
        {
            Assert.Null(_provider.GetInfo(702));
            Assert.Null(_provider.GetInfo(null));
        }
    }
}
