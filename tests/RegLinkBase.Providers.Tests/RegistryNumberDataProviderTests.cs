/*
 * Tests RegistryNumberDataProvider against the database that the shared fixture starts and loads.
 * They cover reading a registration number by itself and by group code, storing an error link, and
 * drawing a random sample for a brand. Each test seeds rows through the fixture's Execute and
 * builds the provider on its own SqlConnection. Because the fixture is shared across the
 * collection, its rows stay for later tests, so each test uses its own regno prefixes and brand
 * ids.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    [Collection("stand-in")]
    public class RegistryNumberDataProviderTests
    {
        private readonly StandInFixture _db;
        private readonly RegistryNumberDataProvider _provider;

        public RegistryNumberDataProviderTests(StandInFixture db)
        {
            _db = db;
            _provider = new RegistryNumberDataProvider(new SqlConnection(db.ConnectionString));
        }

        /// <summary>
        /// Only regno and group_code vary; year, VIN, fuel and variant are fixed, so tests tell
        /// rows apart by those two columns.
        /// </summary>
        private void RegNumber(string regno, string groupCode)
        {
            _db.Execute("INSERT INTO reg_numbers (regno, year, vin, group_code, fuel, variant) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                regno, 2009, "WVWZZZ1KZ9W000001", groupCode, 1m, "Golf");
        }

        [Fact]
        public void ReadsRegistrationNumbersByNumberAndBrandCode()
        {
            RegNumber("RGN001", "R1A01");
            RegNumber("RGN002", "R1B02");
            RegNumber("RGN003", "R2A01");

            var number = _provider.GetRegNo("RGN001");
            // Packing the five fields into arrays checks them all in one assertion against the
            // values RegNumber inserted.
            Assert.Equal(new object[] { 2009, "WVWZZZ1KZ9W000001", "R1A01", 1m, "Golf" },
                new object[] { number.year, number.vin, number.group_code, number.fuel, number.variant });
            // An unknown number gives null rather than an exception.
            Assert.Null(_provider.GetRegNo("RGN999"));
            // "R1" matches the R1A01 and R1B02 rows but not R2A01; sorting keeps the check
            // independent of the provider's row order.
            Assert.Equal(new[] { "RGN001", "RGN002" }, _provider.GetAllRegNo("R1").Select(r => r.regno).OrderBy(r => r));
        }

        [Fact]
        public void SaveErrorLinkStoresTheNumberTypeAndDate()
        {
            // A minute of slack lets the stored date_added pass the >= check even if it comes from
            // a slightly different clock or is rounded down.
            DateTime before = DateTime.Now.AddMinutes(-1);

            _provider.SaveErrorLink("ERR001", 3);

            // COUNT(*) comes back as the scalar, so exactly one row must carry this number, type
            // 3, a recent date and a generated positive id.
            Assert.Equal(1, _db.Execute("SELECT COUNT(*) FROM dbo.error_link WHERE regno = @p0 AND type_id = @p1 AND date_added >= @p2 AND error_link_id > 0",
                "ERR001", 3, before));
        }

        [Fact]
        public void GetRandomRowsSamplesTheBrandsNumbers()
        {
            _db.Execute("INSERT INTO reg_brand (brand_id, brand_name, brand_code) VALUES (@p0, @p1, @p2)", 801, "Sampled", "S1");
            // Brand 802 and its S2 codes supply rows that the sample for brand 801 must leave out.
            _db.Execute("INSERT INTO reg_brand (brand_id, brand_name, brand_code) VALUES (@p0, @p1, @p2)", 802, "Other", "S2");
            for (int i = 0; i < 5; i++)
            {
                RegNumber("SMP00" + i, "S1X0" + i);
                RegNumber("OTH00" + i, "S2X0" + i);
            }

            // Asks for 3 of brand 801's 5 numbers.
            var sample = _provider.GetRandomRows(801, 3);

            Assert.Equal(3, sample.Count);
            Assert.All(sample, r => Assert.StartsWith("SMP", r.regno));
            // Three distinct numbers show that no row was drawn twice.
            Assert.Equal(3, sample.Select(r => r.regno).Distinct().Count());
        }
    }
}
