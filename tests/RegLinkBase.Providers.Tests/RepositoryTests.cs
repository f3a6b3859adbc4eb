/*
 * Checks that Repository<engine> over a DataContextFactory for LinkingDataContext inserts a
 * created row on SaveAll and returns that same tracked object from queries. It also checks that
 * MarkForDeletion followed by SaveAll removes the row from the table and from later queries.
 */
using RegLinkBase.Repositories;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    [Collection("stand-in")]
    public class RepositoryTests
    {
        private readonly StandInFixture _db;

        public RepositoryTests(StandInFixture db)
        {
            _db = db;
        }

        [Fact]
        public void CreatesAndDeletesRowsThroughTheFactorysContext()
        {
            var engines = new Repository<engine>(new DataContextFactory<LinkingDataContext>(_db.ConnectionString));

            engine created = engines.CreateInstance();
            created.name = "REPO1";
            engines.SaveAll();

            // Relies on SaveAll having filled created.engine_id with the generated key.
            Assert.Equal("REPO1", _db.Execute("SELECT name FROM engines WHERE engine_id = @p0", created.engine_id));
            // Assert.Same shows the query returns the very instance CreateInstance made.
            Assert.Same(created, engines.First(e => e.name == "REPO1"));

            engines.MarkForDeletion(created);
            engines.SaveAll();

            Assert.Equal(0, _db.Execute("SELECT COUNT(*) FROM engines WHERE name = @p0", "REPO1"));
            Assert.Null(engines.FirstOrDefault(e => e.name == "REPO1"));
        }
    }
}
