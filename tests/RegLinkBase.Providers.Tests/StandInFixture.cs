using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using SqlServer;
using Xunit;

namespace RegLinkBase.Providers.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a fresh data folder and the port that App.config names, and
    /// loads the schema into e-locate through a SqlConnection.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        private readonly TdsServer _server;
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "reglinkbase-tests-" + Guid.NewGuid().ToString("N"));

        public string ConnectionString { get; private set; }

        public StandInFixture()
        {
            var settings = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/RegLinkBase.Providers.Properties.Settings");
            ConnectionString = settings.Settings.Get("e_locateConnectionString1").Value.ValueXml.InnerText;
            string port = new SqlConnectionStringBuilder(ConnectionString).DataSource.Split(',')[1];
            // Mono reads application settings from the entry assembly's config, and the test host's
            // AppDomain has no entry assembly, so the library's settings get App.config's value here.
            var librarySettings = (ApplicationSettingsBase)typeof(RegLinkBaseDataContext).Assembly
                .GetType("RegLinkBase.Providers.Properties.Settings").GetProperty("Default").GetValue(null);
            librarySettings["e_locateConnectionString1"] = ConnectionString;

            Directory.CreateDirectory(_dataFolder);
            _server = new TdsServer(int.Parse(port), _dataFolder);
            _server.Start();
            LoadSchema(ConnectionString);
        }

        public void LoadSchema(string connectionString)
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "e-locate.sql"));
            foreach (string batch in TSql.Batches(schema))
            {
                Execute(connectionString, batch, new object[0]);
            }
        }

        /// <summary>Runs parameterised SQL, the values as @p0, @p1 ...; returns the first column of the first row.</summary>
        public object Execute(string sql, params object[] values)
        {
            return Execute(ConnectionString, sql, values);
        }

        private static object Execute(string connectionString, string sql, object[] values)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Inserts a row and returns its identity.</summary>
        public int Insert(string sql, params object[] values)
        {
            return Convert.ToInt32(Execute(sql + "\nSELECT CONVERT(Int, SCOPE_IDENTITY())", values));
        }

        public void Dispose()
        {
            _server.Stop();
            SqlConnection.ClearAllPools();
            Directory.Delete(_dataFolder, true);
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
