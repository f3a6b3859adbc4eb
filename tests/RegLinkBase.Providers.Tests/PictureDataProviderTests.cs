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

        private object Bindings(string table, int pictureId)
        {
            return _db.Execute("SELECT COUNT(*) FROM " + table + " WHERE plug_picture_id = @p0", pictureId);
        }

        [Fact]
        public void InsertsCountsAndUnbindsPictures()
        {
            int pictureId = Picture("Bound", 1);
            Picture("Bound", 2);
            var picture = new plug_picture { plug_picture_id = pictureId, plug_picture_name = "Bound" };

            _provider.InsertPlugPictures(picture, null, 911);
            _provider.InsertPlugPictures(picture, 912, null);

            Assert.Equal(911, _db.Execute("SELECT year_model_id FROM plug_pictures_in_year_model WHERE plug_picture_id = @p0", pictureId));
            Assert.Equal(912, _db.Execute("SELECT model_id FROM plug_pictures_in_model WHERE plug_picture_id = @p0", pictureId));
            Assert.Equal(2, _provider.NumberTimesPicExists(picture));

            _provider.DeletePlugPictureBindings(picture);

            Assert.Equal(0, Bindings("plug_pictures_in_year_model", pictureId));
            Assert.Equal(0, Bindings("plug_pictures_in_model", pictureId));
            Assert.Equal(1, Bindings("dbo.plug_pictures", pictureId));
        }

        [Fact]
        public void InsertPlugPicturesBindsTheYearModelFirstAndNeedsAnId()
        {
            var both = new plug_picture { plug_picture_id = Picture("Both ids", 1) };
            var neither = new plug_picture { plug_picture_id = Picture("No ids", 1) };

            _provider.InsertPlugPictures(both, 913, 914);
            _provider.InsertPlugPictures(neither, null, null);

            Assert.Equal(1, Bindings("plug_pictures_in_year_model", both.plug_picture_id));
            Assert.Equal(0, Bindings("plug_pictures_in_model", both.plug_picture_id));
            Assert.Equal(0, Bindings("plug_pictures_in_year_model", neither.plug_picture_id));
            Assert.Equal(0, Bindings("plug_pictures_in_model", neither.plug_picture_id));
        }
    }
}
