/*
 * Runs every lookup of the library once and prints each answer through Show. It reads the
 * connection string from the providers' application settings, then calls each provider with fixed
 * ids, codes and VINs. Each provider gets its own new SqlConnection on that same string. The
 * picture, error-link, copy and repository steps also write to the database. Later calls in the
 * same run delete the picture bindings and the repository's engine row again. The error link and
 * the copied brands are not undone here.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using RegLinkBase.Providers;
using RegLinkBase.Repositories;

namespace RegLinkBase.Example
{
    /// <summary>
    /// Calls each job of the library once against the database that App.config names, and prints what
    /// comes back.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// A string is checked first because it is itself enumerable and would otherwise print as
        /// comma-separated characters. Any other enumerable, including the deferred LINQ queries
        /// passed in, is enumerated here, so its query runs at this point. A null result prints
        /// nothing after the colon.
        /// </summary>
        private static void Show(string job, object result)
        {
            var list = result as System.Collections.IEnumerable;
            Console.WriteLine(job + ": " + (result is string || list == null ? result : string.Join(", ", list.Cast<object>())));
        }

        public static void Main()
        {
            var settings = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/RegLinkBase.Providers.Properties.Settings");
            // App.config must hold this applicationSettings section with this setting. If the
            // section or the setting is missing, the run ends with a NullReferenceException.
            string connectionString = settings.Settings.Get("e_locateConnectionString1").Value.ValueXml.InnerText;

            var cars = new CarSelectionProvider(new SqlConnection(connectionString), true);
            Show("Brands", cars.GetBrands().Select(b => b.id + " " + b.name));
            Show("Models of brand 1", cars.GetModelsByBrand(1).Select(m => m.id + " " + m.name));
            Show("Year models of model 1", cars.GetYearModelByModel(1).Select(y => y.id + " " + y.name));
            Show("System types of year model 1", cars.GetSystemTypeByYearModel(1).Select(t => t.id + " " + t.name));
            Show("Codes of system type 1", cars.GetCodeByType(1).Select(c => c.id + " " + c.name));
            Show("Labels of code 1", cars.GetLabelByCode(1).Select(l => l.id + " " + l.name));
            Show("GetBrand(volkswagen)", cars.GetBrand("volkswagen").brand_id);
            Show("GetModel(Golf)", cars.GetModel(null, null, "Golf", null).ac_link);
            Show("GetYearModels(2008, 1)", cars.GetYearModels("2008", 1).Select(y => y.year_model_id));
            Show("GetYearModels(1)", cars.GetYearModels(1).Select(y => y.year_model1));
            Show("GetYearId(2008, 1)", cars.GetYearId("2008", 1));
            Show("GetFirstYearModelId(1)", cars.GetFirstYearModelId(1));
            Show("GetYearModel(1, 2008)", cars.GetYearModel(1, "2008").year_model_id);
            Show("GetYearModel(1, 1, 1)", cars.GetYearModel(1, 1, 1).year_model1);
            Show("GetSystemCode(1, IG, bkd)", cars.GetSystemCode(1, "IG", "bkd").system_code_id);
            // The three counts go into an int array, which Show joins: with 3 brands, 10 models
            // and 25 year models it prints "3, 10, 25".
            Show("Brands, Models, YearModels", new[] { cars.Brands.Count(), cars.Models.Count(), cars.YearModels.Count() });
            var selection = cars.GetCarSelection(1, 1, 1);
            Show("GetCarSelection(1, 1, 1)", new[] { selection.brand, selection.model, selection.year });

            var engines = new EngineCodeProvider(new SqlConnection(connectionString));
            Show("GetVariantEngineNames(ABC123)", engines.GetVariantEngineNames("ABC123").ToList());
            Show("GetVinEngineNamesForBrand(VW, WVWZZZ1KZ8W000001)", engines.GetVinEngineNamesForBrand("VW", "WVWZZZ1KZ8W000001"));
            // The VIN provider is made before the next line because GetVinEngineNamesForModel
            // takes the brand that it looks up.
            var vin = new VinDecodeDataProvider(new SqlConnection(connectionString));
            Show("GetVinEngineNamesForModel(VW, 1, WVWZXZ1KZ8W000001)", engines.GetVinEngineNamesForModel(vin.GetBrand("VW"), 1, "WVWZXZ1KZ8W000001"));
            Show("GetSupportedBrandCodes", engines.GetSupportedBrandCodes().ToList());

            Show("GetWmiGroupCode(WVWZZZ1KZ8W000001)", vin.GetWmiGroupCode("WVWZZZ1KZ8W000001"));
            Show("GetBrand(VO), GetBrand(1)", new[] { vin.GetBrand("VO").brand_name, vin.GetBrand(1).brand_name });
            Show("GetModelsByModelCode(1, 1K)", vin.GetModelsByModelCode(1, "1K").Select(m => m.model_name));
            Show("GetGroupCode(volvo)", vin.GetGroupCode("volvo"));
            Show("GetModelCodes(2)", vin.GetModelCodes(2));

            var info = new InfoDataProvider(new SqlConnection(connectionString));
            var support = info.GetInfo(1);
            Show("GetInfo(1)", support.support_info1 + " (viewed " + support.count + " times)");
            Show("GetReportTypes", info.GetReportTypes().Select(t => t.report_type1).ToList());
            Show("GetMarkers(1, BKD AXR)", info.GetMarkers(1, new List<string> { "BKD", "AXR" }).Select(m => m.EngineCode + " at " + m));
            Show("GetMaxAmountSocket, GetMaxEngineCode", new[] { info.GetMaxAmountSocket(), info.GetMaxEngineCode() });

            var pictures = new PictureDataProvider(new SqlConnection(connectionString));
            Show("PlugPicturesByYearExists(1)", pictures.PlugPicturesByYearExists(1));
            Show("GetPlugPicturesByYear(1)", pictures.GetPlugPicturesByYear(1).Select(p => p.plug_picture_name));
            Show("GetPlugPicturesByModel(1)", pictures.GetPlugPicturesByModel(1).Select(p => p.plug_picture_name));
            // First throws when model 2 has no pictures, which ends the run before anything is
            // written.
            plug_picture picture = pictures.GetPlugPicturesByModel(2).First();
            pictures.InsertPlugPictures(picture, null, 2);
            Show("InsertPlugPictures(v70_ignition.png, year model 2)", pictures.GetPlugPicturesByYear(2).Select(p => p.plug_picture_name));
            Show("NumberTimesPicExists(v70_ignition.png)", pictures.NumberTimesPicExists(picture));
            // The bindings are deleted only after the count, so the count still sees the one just
            // inserted. The check that follows shows whether year model 2 is left with any.
            pictures.DeletePlugPictureBindings(picture);
            Show("DeletePlugPictureBindings(v70_ignition.png)", pictures.PlugPicturesByYearExists(2));

            var numbers = new RegistryNumberDataProvider(new SqlConnection(connectionString));
            Show("GetRegNo(ABC123)", numbers.GetRegNo("ABC123").vin);
            Show("GetAllRegNo(VW)", numbers.GetAllRegNo("VW").Select(r => r.regno));
            Show("GetRandomRows(1, 1)", numbers.GetRandomRows(1, 1).Select(r => r.regno));
            numbers.SaveErrorLink("ABC124", 2);
            // The row that SaveErrorLink wrote is counted with a separate, parameterized query on
            // its own connection, which the using blocks close.
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand("SELECT COUNT(*) FROM dbo.error_link WHERE regno = @regno", connection))
            {
                command.Parameters.AddWithValue("@regno", "ABC124");
                connection.Open();
                Show("SaveErrorLink(ABC124, 2), error links of ABC124", command.ExecuteScalar());
            }

            // Same server and credentials with only the catalog swapped. The read-back two lines
            // down goes through a provider on that copy.
            string copy = new SqlConnectionStringBuilder(connectionString) { InitialCatalog = "e-locate-copy" }.ConnectionString;
            new CopyData(connectionString, copy).CopyTable("brands");
            Show("CopyTable(brands) into e-locate-copy", new CarSelectionProvider(new SqlConnection(copy), true).GetBrands().Select(b => b.name));

            var repository = new Repository<engine>(new DataContextFactory<LinkingDataContext>(connectionString));
            // The new engine is only queued for insert, so its name can still be set before
            // SaveAll writes it.
            engine created = repository.CreateInstance();
            created.name = "CAYC";
            repository.SaveAll();
            Show("Repository CreateInstance, SaveAll", repository.FindAll(e => e.name == "CAYC").Select(e => e.engine_id));
            repository.MarkForDeletion(created);
            repository.SaveAll();
            // An engine that was already named CAYC also shows up in the ids above. It makes this
            // line print "still there" even when the delete succeeds.
            Show("Repository MarkForDeletion, SaveAll", repository.FirstOrDefault(e => e.name == "CAYC") == null ? "deleted" : "still there");
        }
    }
}
