/*
 * Starts the script editor. Each running copy claims the lowest free numbered named mutex. A
 * project dialog then picks settings, which are written into the executable's configuration file
 * before the IDE form runs. Main finds the slot, holds its mutex and calls StartApplication.
 * StartApplication applies the chosen project through ApplyProjectSettings, sets Title, creates
 * the per-project temp folder, renames message type values in the database and runs the IDE. Title
 * must be set before the temp path properties are read, since they are built from it.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DM.Library.DataAccess;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using Newtonsoft.Json;
using DM.Library;
using System.Diagnostics;
using System.Reflection;
using Newtonsoft.Json.Converters;

namespace RENRITIA.ScriptEditor
{
    static class Program
    {
        #region Constants

        /// <summary>
        /// Title used when the project dialog ends with neither OK nor Abort, so the temp folder
        /// becomes "DefaultSettings".
        /// </summary>
        public const string DEFAULT_SETTINGS = "Default Settings";

        #endregion Constants

        #region Properties

        /// <summary>
        /// Named mutex for this instance's slot; Main holds it until its finally block closes it
        /// and sets it to null.
        /// </summary>
        private static Mutex Mutex { get; set; }

        /// <summary>
        /// Slot number found by FindRunningMutex: the first copy gets 0, the next gets 1, and so on
        /// while earlier copies keep their mutexes.
        /// </summary>
        public static long ApplicationId { get; set; }

        public static string TempAppPath
        {
            get
            {
                // Per-user local application data folder shared by every project; TempFilePath is
                // a subfolder of it.
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "DM.ScriptEditor");
            }
        }

        public static string TempFilePath
        {
            get 
            { 
                // Built from TempProjectFolder, so reading it before Title is set throws.
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "DM.ScriptEditor", TempProjectFolder); 
            }
        }

        public static string TempProjectFolder
        {
            get
            {
                // Strips spaces, underscores and hyphens from Title, so "My Project_1-A" becomes
                // "MyProject1A"; a null Title throws NullReferenceException.
                return Title.Replace(" ", "").Replace("_", "").Replace("-", "");
            }
        }

        public static string Title 
        { 
            get; 
            set; 
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// This method tries to connect to each mutex and sees if any exist.
        /// Once it finds a mutex that doesn't exist, it returns.
        /// </summary>
        /// <returns></returns>
        public static long FindRunningMutex()
        {
            long slot = 0;
            while (true)
            {
                var mutexName = string.Format("DM.ScriptEditor.Exe:{0}", slot);
                try
                {
                    // Opening succeeds only when a mutex of that name already exists; the handle
                    // is closed at once and the loop tries the next slot.
                    Mutex.OpenExisting(mutexName).Close();
                }
                catch (WaitHandleCannotBeOpenedException)
                {
                    // No mutex by that name exists, so this slot is free; with slots 0 and 1 in
                    // use the result is 2.
                    return slot;
                }
                catch (UnauthorizedAccessException) { }
                // A mutex that exists but denies access also reaches this line, so its slot counts
                // as taken too.
                slot++;
            }
        }

        [STAThread]
        static void Main()
        {
            // Registered first so that failures during the slot search and startup also reach the
            // handler.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            ApplicationId = FindRunningMutex();
            // Created without initial ownership; the WaitOne call below is what takes it.
            Mutex = new Mutex(false, string.Format("DM.ScriptEditor.Exe:{0}", ApplicationId));
            try
            {
                // Enums are written as their declared names rather than as numbers, for every
                // JsonConvert call that relies on default settings.
                JsonConvert.DefaultSettings = () => new JsonSerializerSettings { Converters = { new StringEnumConverter { CamelCaseText = false } } };
                // A zero timeout returns at once; false means another process already owns a mutex
                // with this slot's name.
                if (Mutex.WaitOne(0, false))
                {
                    StartApplication();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("An instance of the application is already running.");
                }
            }
            finally
            {
                // Runs on both normal return and exceptions, so the handle is always closed before
                // Main ends.
                if (Mutex != null)
                {
                    Mutex.Close();
                    Mutex = null;
                }
            }
        }

        static void StartApplication()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The dialog result picks one of three paths: apply the chosen project, quit, or keep
            // the file's current settings under the default title.
            FormSelectProject projectForm = new FormSelectProject("");
            DialogResult result = projectForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Rewrites the configuration file, including the "AiDb" connection string, before
                // the folder and schema steps below run.
                ApplyProjectSettings(projectForm.SelectedProject);
                // Repeats the title that ApplyProjectSettings already set from the same project.
                Title = projectForm.SelectedProject.Name;
            }
            else if (result == DialogResult.Abort)
            {
                // Abort ends startup without touching the configuration file or the database.
                Application.Exit();
                return;
            }
            else
            {
                // Any other result leaves the configuration file as it is.
                Title = DEFAULT_SETTINGS;
            }

            try
            {
                // Creates the project folder and any missing parents; an existing folder is left
                // as it is.
                Directory.CreateDirectory(TempFilePath);
                ApplySchemaChanges();
                Application.Run(new FormScriptEditorIDE());
            }
            catch (Exception ex)
            {
                // A failure in folder creation, the schema changes or the IDE form is shown with
                // its stack trace, and then the application exits.
                MessageBox.Show(string.Format("{0}: {1}", ex.Message, ex.StackTrace));
                Application.Exit();
            }
        }

        static void ApplySchemaChanges()
        {
            // All three renames share this one connection, which is disposed after the third
            // update.
            using (var database = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // Each update matches only rows that still hold the old value, so repeating it on
                // every start changes nothing once they are renamed. The bracketed schema token
                // goes through DbHelper.ParseParameters with the database before running.
                string query = DbHelper.ParseParameters("UPDATE [#_Schema_User_#].[DispatchMessageType] " +
                        "SET [MessageType] = 'EventModule' " +
                        "WHERE [MessageType] = 'Event2' ", database);
                SqlCommandFactory.ExecuteScalerCommand(database, query);

                query = DbHelper.ParseParameters("UPDATE [#_Schema_User_#].[DispatchMessageType] " +
                        "SET [MessageType] = 'TaskModule' " +
                        "WHERE [MessageType] = 'Task2' ", database);
                SqlCommandFactory.ExecuteScalerCommand(database, query);

                query = DbHelper.ParseParameters("UPDATE [#_Schema_User_#].[DispatchMessageType] " +
                        "SET [MessageType] = 'EndpointModule' " +
                        "WHERE [MessageType] = 'Endpoint2' ", database);
                SqlCommandFactory.ExecuteScalerCommand(database, query);

            }


        }

        /// <summary>
        /// Writes the project's connection strings, app settings and queue connections into the
        /// executable's configuration file, saves the file, then makes later reads pick up the new
        /// values.
        /// </summary>
        public static void ApplyProjectSettings(ServerDefinition selectedProject)
        {
            Program.Title = selectedProject.Name;
            Configuration configurationFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            ConnectionStringsSection settings = (ConnectionStringsSection)configurationFile.GetSection("connectionStrings");
            // The indexer gives null when no "AiDb" entry exists, so the configuration file must
            // already contain one.
            settings.ConnectionStrings["AiDb"].ConnectionString = selectedProject.Connection.GetConnectionString();
            settings.ConnectionStrings["AiDb"].ProviderName = selectedProject.Connection.GetProviderName();

            // These AppSettings entries must already be in the configuration file too; they are
            // saved with it below.
            configurationFile.AppSettings.Settings["SchemaUser"].Value = selectedProject.Connection.SchemaUser;
            configurationFile.AppSettings.Settings["AssemblyReferenceFolders"].Value = selectedProject.DynamicFoldersString;
            configurationFile.AppSettings.Settings["AssemblyReferences"].Value = selectedProject.DynamicDLLString;
            configurationFile.AppSettings.Settings["ScriptNamespaces"].Value = selectedProject.ScriptNamespaces;
            configurationFile.AppSettings.Settings["DispatchManagerAppServer"].Value = selectedProject.Connection.AilNode;

            Properties.Settings.Default.Reload(); //Clear any previously loaded settings
            // Each project connection overwrites the entry with the same name or is added; entries
            // the project lacks stay in the file unchanged.
            foreach (var dataSourceConnection in selectedProject.ConnectionStrings)
            {
                // True while no entry has the name yet, so an entry must be added.
                bool missing = true;
                foreach (ConnectionStringSettings connectionString in settings.ConnectionStrings)
                {
                    if (connectionString.Name == dataSourceConnection.Name)
                    {
                        connectionString.ConnectionString = dataSourceConnection.ConnectionString;
                        connectionString.ProviderName = dataSourceConnection.ProviderName;
                        missing = false;
                        break;
                    }
                }

                if (missing)
                {
                    settings.ConnectionStrings.Add(dataSourceConnection.GetConnectionStringSetting());
                }
            }

            // The section must exist in the file; GetSection returns null otherwise, and reading
            // Queues below would throw.
            ScriptingQueueConnectionsSection queueConnections = (ScriptingQueueConnectionsSection)configurationFile.GetSection("Scripting.QueueConnections");
            foreach (var queueConnection in selectedProject.QueueConnections)
            {
                bool missing = true;
                foreach (ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement sqc in queueConnections.Queues)
                {
                    if (sqc.Name == queueConnection.Name)
                    {
                        // A queue that already exists keeps its classes and gets the project's
                        // parameters in place of its own.
                        sqc.Parameters.RemoveAll();
                        foreach (var param in queueConnection.Parameters)
                            sqc.Parameters.Add(new ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement.ParametersElementCollection.ParameterElement { Name = param.Name, Value = param.Value });
                        missing = false;
                        break;
                    }
                }

                if (missing)
                {
                    // A queue known only to the project is built whole, with both class names and
                    // all of its parameters.
                    ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement sqc = new ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement();
                    sqc.Name = queueConnection.Name;
                    sqc.ClientClass = queueConnection.ClientClass;
                    sqc.ServerClass = queueConnection.ServerClass;
                    foreach (var param in queueConnection.Parameters)
                    {
                        sqc.Parameters.Add(new ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement.ParametersElementCollection.ParameterElement { Name = param.Name, Value = param.Value });
                    }
                    queueConnections.Queues.Add(sqc);
                }
            }

            // Saving writes the file, and the RefreshSection calls force the next reads of these
            // three sections to come from disk rather than from the old cached copies.
            configurationFile.Save();
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("connectionStrings");
            ConfigurationManager.RefreshSection("Scripting.QueueConnections");
            // Mono's RefreshSection does nothing, so its cached copy of the file is dropped instead.
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            // If either private field is not found, the null-conditional calls make these two
            // lines do nothing.
            configSystem?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(configSystem, null);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Message and stack trace are shown for every unhandled exception; Exit is called only
            // when the runtime is terminating the process.
            Exception ex = (Exception)e.ExceptionObject;
            MessageBox.Show(string.Format("{0}: {1}", ex.Message, ex.StackTrace));
            if (e.IsTerminating)
            {
                Application.Exit();
            }
        }

        #endregion Methods
    }

    #region ClassDefinitions

    /// <summary>
    /// Carries the DispatchMessageType picked as a script to the handlers of a selection event.
    /// </summary>
    public class SelectedScriptEventArgs : EventArgs
    {
        #region Properties

        public DispatchMessageType Script { get; set; }

        #endregion Properties
    }

    #endregion ClassDefinitions
}
