/*
 * Runs the data adapters against a real database file, one per test. The constructor creates the
 * file, loads the schema into it and rewrites the "AiDb" connection string in the test
 * configuration, and Dispose deletes the file. Each test drives DispatchMessageTypeAdapter and
 * DispatchMessageAdapter through the editor's steps (save, publish, new version, edit, revert,
 * rename, delete) and checks what the database gives back. The last test checks only DbHelper's
 * schema placeholder rewrite.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using DM.Library.DataAccess;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using Xunit;

namespace DM.Library.Tests
{
    /// <summary>
    /// The adapters against a fresh database made from the shipped Schema.sql through the SQL
    /// Server Compact stand-in; "AiDb" is pointed at it through the configuration file, as the
    /// program's project selection does. One class, so these tests never run in parallel.
    /// </summary>
    public class DataAccessTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own file and starts
        /// from a fresh schema.
        /// </summary>
        private readonly string _dbPath = Path.Combine(Path.GetTempPath(), "dmtest-" + Guid.NewGuid().ToString("N") + ".sdf");

        public DataAccessTests()
        {
            // The file must exist before the connection opens, because a missing database file is
            // an error; an empty file opens as an empty database.
            File.WriteAllBytes(_dbPath, new byte[0]);
            string connectionString = "Data Source=" + _dbPath + ";Max Database Size=4000;Persist Security Info=False;";
            using (DbConnection conn = DbHelper.GetConnection(connectionString, DbHelper.DatabaseConnectionTypeEnum.SqlServerCompact))
            {
                conn.Open();
                DbCommand command = conn.CreateCommand();
                // The whole schema script runs as one command text, read from the test's base
                // directory.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"));
                command.ExecuteNonQuery();
            }

            // The "AiDb" entry must already be in the test executable's configuration file: the
            // indexer gives null for a missing name, and the assignment would then throw.
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings["AiDb"].ConnectionString = connectionString;
            config.ConnectionStrings.ConnectionStrings["AiDb"].ProviderName = DbHelper.GetProviderName(DbHelper.DatabaseConnectionTypeEnum.SqlServerCompact);
            config.Save();
        }

        public void Dispose()
        {
            // Only the file is removed; the configuration keeps pointing at it until the next
            // constructor overwrites the entry.
            File.Delete(_dbPath);
        }

        /// <summary>A new script saved and published, as New Script then Publish leave it.</summary>
        private static DispatchMessageType CreatePublishedScript(string name)
        {
            var script = new DispatchMessageType { Name = name, Description = "d", MessageType = "Event", Script = "v1", Version = 1 };
            DispatchMessageTypeAdapter.Save(script);
            DispatchMessageTypeAdapter.Publish(script);
            // Reread by name so the result carries the ids and active flag the database assigned.
            return DispatchMessageTypeAdapter.Get(name);
        }

        [Fact]
        public void SavingPublishedScriptMakesNewDevelopmentVersion()
        {
            DispatchMessageType script = CreatePublishedScript("S1");
            Assert.Equal(1, script.IsActive);

            // The editor's Save of a published script.
            long id = DispatchMessageTypeAdapter.SaveNewScriptVersion(new DispatchMessageScript
            {
                DispatchMessageTypeId = script.Id, Version = script.Version + 1, Script = "v2", CreateTime = DateTime.UtcNow, IsActive = 0
            });

            // Single: the published version 1 is not a development script, only the inactive
            // version 2 is, while GetRunningScripts still gives version 1.
            DispatchMessageType development = DispatchMessageTypeAdapter.GetDevelopmentScripts().Single();
            Assert.Equal(id, development.DispatchMessageScriptId);
            Assert.Equal("v2", development.Script);
            Assert.Equal(2, development.Version);
            Assert.Equal(0, development.IsActive);
            Assert.Equal("v1", DispatchMessageTypeAdapter.GetRunningScripts().Single().Script);
            // Versions are listed newest first, so 2 comes before 1.
            Assert.Equal(new[] { 2, 1 }, DispatchMessageTypeAdapter.GetScriptVersions(script.Id).Select(v => v.Version));
        }

        [Fact]
        public void PublishAndRevert()
        {
            DispatchMessageType script = CreatePublishedScript("S1");
            DispatchMessageTypeAdapter.SaveNewScriptVersion(new DispatchMessageScript
            {
                DispatchMessageTypeId = script.Id, Version = 2, Script = "v2", CreateTime = DateTime.UtcNow
            });
            script = DispatchMessageTypeAdapter.Get("S1");
            script.Script = "v2 edited";
            // This changes the text of the version 2 row in place; the list at the end still holds
            // only two versions.
            DispatchMessageTypeAdapter.UpdateScriptVersion(script);

            // After the revert, Get by name yields version 1's text, but this object still holds
            // version 2's script id, so the update and publish below act on version 2.
            DispatchMessageTypeAdapter.Revert(script.DispatchMessageScriptId);
            Assert.Equal("v1", DispatchMessageTypeAdapter.Get("S1").Script);

            script.Script = "v2 again";
            DispatchMessageTypeAdapter.UpdateScriptVersion(script);
            DispatchMessageTypeAdapter.Publish(script);
            DispatchMessageType running = DispatchMessageTypeAdapter.GetRunningScripts().Single();
            Assert.Equal("v2 again", running.Script);
            Assert.Equal(script.DispatchMessageScriptId, running.DispatchMessageScriptId);
            Assert.Equal(new[] { 1, 0 }, DispatchMessageTypeAdapter.GetScriptVersions(script.Id).Select(v => v.IsActive));
        }

        [Fact]
        public void NameExists()
        {
            Assert.False(DispatchMessageTypeAdapter.NameExists("S1"));
            DispatchMessageType script = CreatePublishedScript("S1");
            Assert.True(DispatchMessageTypeAdapter.NameExists("S1"));

            // Saving with a changed name renames the same row, which frees the old name.
            script.Name = "S2";
            DispatchMessageTypeAdapter.Save(script);
            Assert.False(DispatchMessageTypeAdapter.NameExists("S1"));
            Assert.True(DispatchMessageTypeAdapter.NameExists("S2"));

            DispatchMessageTypeAdapter.Delete(script.Id);
            Assert.False(DispatchMessageTypeAdapter.NameExists("S2"));
            Assert.Empty(DispatchMessageTypeAdapter.GetScriptVersions(script.Id));
        }

        [Fact]
        public void DeletingPackageUnassignsItsScripts()
        {
            Package package = DispatchMessageAdapter.CreatePackage("P1");
            DispatchMessageType script = CreatePublishedScript("S1");
            script.PackageId = package.Id;
            DispatchMessageTypeAdapter.Save(script);
            Assert.Equal(package.Id, DispatchMessageTypeAdapter.Get("S1").PackageId);

            // Deleting the package leaves its scripts in place with PackageId set to null.
            DispatchMessageAdapter.DeletePackage(package);
            Assert.Empty(DispatchMessageAdapter.GetPackages());
            Assert.Null(DispatchMessageTypeAdapter.Get("S1").PackageId);
        }

        [Theory]
        [InlineData(DbHelper.DatabaseConnectionTypeEnum.SqlServer, "SELECT * FROM [ail].[Package]")]
        [InlineData(DbHelper.DatabaseConnectionTypeEnum.Oracle, "SELECT * FROM [ail].[Package]")]
        [InlineData(DbHelper.DatabaseConnectionTypeEnum.SqlServerCompact, "SELECT * FROM [Package]")]
        public void SchemaPlaceholder(DbHelper.DatabaseConnectionTypeEnum type, string expected)
        {
            // Both server types replace the placeholder with "ail", brackets kept even for Oracle.
            // For Compact, the placeholder and its dot are dropped, so [#_Schema_User_#].[Package]
            // becomes [Package].
            var database = new Database(null, type, "ail");
            Assert.Equal(expected, DbHelper.ParseParameters("SELECT * FROM [#_Schema_User_#].[Package]", database));
        }
    }
}
