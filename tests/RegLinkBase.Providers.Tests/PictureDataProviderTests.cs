using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    [Collection("stand-in")]
    public class PictureDataProviderTests
    {
        private readonly StandInFixture _db;
        private readonly PictureDataProvider _provider;

        public PictureDataProviderTests(StandInFixture db)
        {
            _db = db;
            _provider = new PictureDataProvider(new SqlConnection(db.ConnectionString));
        }

        private int Picture(string name, int sortOrder)
        {
            return _db.Insert("INSERT INTO dbo.plug_pictures (plug_picture_name, plug_picture_info, sort_order) VALUES (@p0, @p1, @p2)", name, "info " + name, sortOrder);
        }

        [Fact]
        public void ReadsThePicturesOfAYearModelAndOfAModel()
        {
            int second = Picture("Year second", 2), first = Picture("Year first", 1);
            _db.Execute("INSERT INTO plug_pictures_in_year_model (year_model_id, plug_picture_id) VALUES (@p0, @p1)", 901, second);
            _db.Execute("INSERT INTO plug_pictures_in_year_model (year_model_id, plug_picture_id) VALUES (@p0, @p1)", 901, first);
            int modelPicture = Picture("Model only", 1);
            _db.Execute("INSERT INTO plug_pictures_in_model (model_id, plug_picture_id) VALUES (@p0, @p1)", 902, modelPicture);

            Assert.True(_provider.PlugPicturesByYearExists(901));
            Assert.False(_provider.PlugPicturesByYearExists(903));
            Assert.Equal(new[] { "Year first", "Year second" }, _provider.GetPlugPicturesByYear(901).Select(p => p.plug_picture_name));
            Assert.Equal("info Model only", Assert.Single(_provider.GetPlugPicturesByModel(902)).plug_picture_info);
        }

        [Fact]
        public void GetPlugPicturesByModelLeavesOutPicturesThatAYearModelHolds()
        {
            int free = Picture("Model free", 1), held = Picture("Model held", 2);
            _db.Execute("INSERT INTO plug_pictures_in_model (model_id, plug_picture_id) VALUES (@p0, @p1)", 904, free);
            _db.Execute("INSERT INTO plug_pictures_in_model (model_id, plug_picture_id) VALUES (@p0, @p1)", 904, held);
            _db.Execute("INSERT INTO plug_pictures_in_year_model (year_model_id, plug_picture_id) VALUES (@p0, @p1)", 905, held);

            Assert.Equal(free, Assert.Single(_provider.GetPlugPicturesByModel(904)).plug_picture_id);
        }
    }
}
