/*
 * Drives the editor's project handling through the Editor harness. Each test starts from a fresh
 * project database, queues dialog answers in the order the code opens its dialogs, then calls a
 * form handler by reflection and checks the result afterwards. That result is the saved projects
 * file, the values read back through ConfigurationManager, or the objects the dialogs edited.
 * Tests that need a project list swap the user's projects file through WithProjects and restore it
 * even when an assert fails. An answer whose click opens a further dialog goes through Later, so
 * that dialog is answered by the next queued handler.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DM.Library.DataAccess;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using RENRITIA.ScriptEditor;
using Xunit;

namespace DM.ScriptEditor.Tests
{
    /// <summary>Start with a failed reference, Project > Project Editor, Project > Current Settings.</summary>
    public class ProjectTests
    {
        /// <summary>
        /// Two references are configured, one that cannot load and one that can, and each must end
        /// up in its own list of the dialog that start-up shows.
        /// </summary>
        [Fact]
        public void StartListsTheAssemblyReferenceThatFailed()
        {
            using (var ed = new Editor())
            {
                // The list is comma separated. The constructor already applied the project before
                // this list was set, so it is applied again here for Start to see it.
                ed.Project.DynamicDLLString = "NoSuchAssembly.Missing,System.Xml";
                Program.ApplyProjectSettings(ed.Project);
                // Filled in by the answer. They stay null if the dialog never opens, and then the
                // asserts below fail.
                string[] bad = null, good = null;
                // Both lists are copied while the dialog is still open, before OK closes it.
                ed.Answer(f =>
                {
                    bad = Editor.Field<ListBox>(f, "listBoxBad").Items.Cast<string>().ToArray();
                    good = Editor.Field<ListBox>(f, "listBoxGood").Items.Cast<string>().ToArray();
                    return Editor.Click(f, "OK");
                });
                // Start pumps messages until start-up has finished, and the timer answers the
                // reference dialog during that wait.
                ed.Start();

                Assert.Equal(new[] { "NoSuchAssembly.Missing" }, bad);
                Assert.Equal(new[] { "System.Xml" }, good);
            }
        }

        /// <summary>
        /// The queued answers follow the order of the dialogs below: project editor, name message,
        /// project editor, connection editor twice with a message each, data source, queue, and
        /// finally Select.
        /// </summary>
        [Fact]
        public void ProjectEditorAddsAProjectWithItsConnectionsAndRefusesAnEmptyName()
        {
            using (var ed = new Editor())
            {
                ed.Start();
                // The project's own database, so that the second Test Connection reaches a file
                // that exists.
                string db = ed.Project.Connection.AilConnectionString;
                // The list starts empty, so the single project in the file afterwards can only be
                // the one added here.
                WithProjects(new List<ServerDefinition>(), () =>
                {
                    ed.Answer(f =>
                    {
                        Editor.Field<Button>(f, "buttonAddProject").PerformClick();
                        Editor.Field<TextBox>(f, "textBoxName").Text = "";
                        // Leave is posted, so the message box it raises is answered by the next
                        // queued handler, and this dialog stays available to the answer after
                        // that.
                        return Later(f, () => Handler(f, "textBoxField_Leave"));
                    });
                    ed.AnswerMessage("OK");
                    // Back on the same project editor. The blanked name must have been put back to
                    // the default before the real name is typed.
                    ed.Answer(f =>
                    {
                        Assert.Equal("New Project", Editor.Field<TextBox>(f, "textBoxName").Text);
                        Editor.Field<TextBox>(f, "textBoxName").Text = "Orders";
                        Editor.Field<TextBox>(f, "textBoxDLLs").Text = "System.Xml";
                        // Opens the connection editor, which the next answer handles.
                        return Later(f, Editor.Field<Button>(f, "buttonServerConnection").PerformClick);
                    });
                    // Test Connection on a missing database file, then on the project's own one.
                    ed.Answer(f =>
                    {
                        Editor.Field<ComboBox>(f, "cmbConnectionType").SelectedItem = DbHelper.DatabaseConnectionTypeEnum.SqlServerCompact;
                        Editor.Field<TextBox>(f, "tbSchemaUser").Text = "dbo";
                        // The ".missing" suffix names a file that does not exist, so this test
                        // must not report "Connected !", as the assert on Messages[1] checks.
                        Editor.Field<TextBox>(f, "tbAilConnectionString").Text = db + ".missing";
                        return Later(f, Editor.Field<Button>(f, "btnTestConnection").PerformClick);
                    });
                    ed.AnswerMessage("OK");
                    ed.Answer(f =>
                    {
                        // The same connection editor is answered again, now pointing at the
                        // project's real database.
                        Editor.Field<TextBox>(f, "tbAilConnectionString").Text = db;
                        return Later(f, Editor.Field<Button>(f, "btnTestConnection").PerformClick);
                    });
                    ed.AnswerMessage("OK");
                    // Save closes the connection editor, so the next answer finds the project
                    // editor again.
                    ed.Answer(f => Editor.Click(f, "Save"));
                    // Each Add button opens its own dialog, answered by the handler queued right
                    // after it.
                    ed.Answer(f => Later(f, Editor.Field<Button>(f, "buttonAddDataSource").PerformClick));
                    ed.Answer(f =>
                    {
                        Editor.Field<TextBox>(f, "textBoxName").Text = "Reports";
                        Editor.Field<TextBox>(f, "textBoxConnectionString").Text = "Data Source=reports.sdf";
                        // The provider is typed into the combo's text rather than picked from its
                        // items.
                        Editor.Field<ComboBox>(f, "comboBoxProvider").Text = "System.Data.SqlServerCe.4.0";
                        return Editor.Click(f, "OK");
                    });
                    ed.Answer(f => Later(f, Editor.Field<Button>(f, "buttonAddQueue").PerformClick));
                    ed.Answer(f =>
                    {
                        Editor.Field<TextBox>(f, "textBoxAliasName").Text = "Inbox";
                        return Editor.Click(f, "Save");
                    });
                    // Select closes the last dialog. Run then pumps until no answer is left in the
                    // queue.
                    ed.Answer(f => Editor.Click(f, "Select"));
                    // Run blocks in the handler while its modal dialogs are open, and the timer
                    // answers them meanwhile.
                    ed.Run("buttonItemProjectEditor_Click");

                    // Messages holds the three message boxes in the order they appeared: the empty
                    // name, the failed test and the successful test.
                    Assert.Equal("A project must have a name.", ed.Messages[0]);
                    Assert.NotEqual("Connected !", ed.Messages[1]);
                    Assert.Equal("Connected !", ed.Messages[2]);
                    // The file is read back from disk, so these values show what the editor saved
                    // and not what its forms still hold.
                    ServerDefinition saved = FormSelectProject.LoadProjects(FormSelectProject.ProjectsFile).Single();
                    Assert.Equal(new[] { "Orders", "System.Xml", db, "dbo", "SqlServerCompact" },
                        new[] { saved.Name, saved.DynamicDLLString, saved.Connection.AilConnectionString, saved.Connection.SchemaUser, saved.Connection.ConnectionType.ToString() });
                    Assert.Equal("Reports|Data Source=reports.sdf|System.Data.SqlServerCe.4.0",
                        string.Join("|", saved.ConnectionStrings.Select(c => c.Name + "|" + c.ConnectionString + "|" + c.ProviderName)));
                    QueueConnection queue = saved.QueueConnections.Single();
                    Assert.Equal("Inbox", queue.Name);
                    // The queue was saved with only its alias typed, yet it must still carry a
                    // queueName parameter.
                    Assert.Contains(queue.Parameters, p => p.Name == "queueName");
                });
            }
        }

        /// <summary>
        /// The second apply of a run is the one Mono's cached configuration hid: the first project's
        /// values are read (and so cached) first, then the chosen project's must be read.
        /// </summary>
        [Fact]
        public void CurrentSettingsAppliesTheChosenProjectToEditorAndLibrary()
        {
            using (var ed = new Editor())
            {
                // Saved into the first project's database before start-up, so it is there to be
                // loaded and later to be absent.
                Editor.AddScript("FirstScript", MessageTypeEnum.Event, "ctx.Log(ctx.Data);");
                ed.Start();
                Assert.Equal(ed.Project.Connection.GetConnectionString(), ConfigurationManager.ConnectionStrings["AiDb"].ConnectionString);
                Assert.Equal("System.Text", ConfigurationManager.AppSettings["ScriptNamespaces"]);

                // A second project on its own fresh database. Every value differs from the first
                // project's, so each assert below can tell which project was applied.
                ServerDefinition second = Editor.NewProject();
                second.Name = "Second";
                second.DynamicFoldersString = "/nonexistent/refs";
                second.DynamicDLLString = "System.Xml";
                second.ScriptNamespaces = "System.Linq";
                second.Connection.SchemaUser = "ail";
                second.Connection.AilNode = "http://127.0.0.1:1";
                second.ConnectionStrings.Add(new DataSourceConnection { Name = "Reports", ConnectionString = "Data Source=second.sdf", ProviderName = "System.Data.SqlServerCe.4.0" });
                second.QueueConnections.Add(new QueueConnection { Name = "SecondQueue", ClientClass = "Client", ServerClass = "Server", Parameters = { new QueueConnectionParameter { Name = "queueName", Value = "second" } } });
                // Both projects are listed. The first one is shown as selected when the list
                // opens, and index 1 picks Second.
                WithProjects(new List<ServerDefinition> { ed.Project, second }, () =>
                {
                    ed.Answer(f =>
                    {
                        Assert.Equal("Test Project", Editor.Field<ListBox>(f, "listBoxProjects").Text);
                        Editor.Field<ListBox>(f, "listBoxProjects").SelectedIndex = 1;
                        return Editor.Click(f, "Select");
                    });
                    ed.Run("buttonItemCurrentSettings_Click");
                });

                // Each app setting key is compared with the project value it must carry, pair by
                // pair: SchemaUser is ail, AssemblyReferenceFolders is the folder, and so on.
                Assert.Equal("Second", Program.Title);
                Assert.Equal(new[] { "ail", "/nonexistent/refs", "System.Xml", "System.Linq", "http://127.0.0.1:1" },
                    new[] { "SchemaUser", "AssemblyReferenceFolders", "AssemblyReferences", "ScriptNamespaces", "DispatchManagerAppServer" }.Select(k => ConfigurationManager.AppSettings[k]));
                Assert.Equal(second.Connection.GetConnectionString(), ConfigurationManager.ConnectionStrings["AiDb"].ConnectionString);
                // The extra data source becomes a named connection string of its own, next to
                // AiDb.
                Assert.Equal("Data Source=second.sdf", ConfigurationManager.ConnectionStrings["Reports"].ConnectionString);
                Assert.Equal("second", QueueParameter("SecondQueue"));
                // Applied again, the queue now in the file takes the project's parameters.
                second.QueueConnections[0].Parameters[0].Value = "changed";
                Program.ApplyProjectSettings(second);
                Assert.Equal("changed", QueueParameter("SecondQueue"));

                // The library saves into, and the editor reloads from, the second project's database.
                Editor.AddScript("SecondScript", MessageTypeEnum.Task, "ctx.Log(\"x\")", ScriptLanguageEnum.VB);
                // The reload asks for confirmation first, and answering Yes lets it read the
                // scripts from the second database.
                ed.AnswerMessage("Yes");
                ed.Run("ReloadScripts");
                // Only SecondScript is listed. FirstScript was saved in the first project's
                // database, so its absence shows that the reload used the second one.
                Assert.Equal(new[] { "SecondScript" }, ed.Field<ComboBoxItem>("cmbScriptList").Items.Cast<DispatchMessageType>().Select(s => s.Name));
            }
        }

        /// <summary>
        /// Every template in the list is copied in turn and the connection type the combo then
        /// shows is recorded. The expected order below is the order of the templates in the list.
        /// </summary>
        [Fact]
        public void TemplateCopySelectsTheTemplatesConnectionType()
        {
            // The connection starts as SqlServer, so picking the first template must visibly
            // change the combo to SqlServerCompact.
            var connection = new ServerConnection { ConnectionType = DbHelper.DatabaseConnectionTypeEnum.SqlServer };
            // No Editor is created, so nothing answers dialogs here. The form is shown modeless
            // and driven directly.
            using (var form = new FormServerEdit(connection))
            {
                form.Show();
                ListView templates = Editor.Field<ListView>(form, "listViewConnectionStringTemplates");
                var types = new List<object>();
                foreach (ListViewItem item in templates.Items)
                {
                    // The selection is cleared first, so the copy handler sees exactly one
                    // selected template.
                    templates.SelectedItems.Clear();
                    item.Selected = true;
                    Handler(form, "pictureBoxCopyConnectionString_Click");
                    // Sub-item 1 holds the template text, which must land in the connection string
                    // box unchanged.
                    Assert.Equal(item.SubItems[1].Text, Editor.Field<TextBox>(form, "tbAilConnectionString").Text);
                    types.Add(Editor.Field<ComboBox>(form, "cmbConnectionType").SelectedItem);
                }
                Assert.Equal(new object[] { DbHelper.DatabaseConnectionTypeEnum.SqlServerCompact, DbHelper.DatabaseConnectionTypeEnum.SqlServer,
                    DbHelper.DatabaseConnectionTypeEnum.SqlServer, DbHelper.DatabaseConnectionTypeEnum.Oracle }, types);
                // After the form is closed, the connection must hold the type of the last template
                // copied, which is Oracle.
                form.Close();
                Assert.Equal(DbHelper.DatabaseConnectionTypeEnum.Oracle, connection.ConnectionType);
            }
        }

        [Fact]
        public void CancelledServerAndQueueEditsLeaveTheConnectionsAsTheyWere()
        {
            using (var ed = new Editor())
            {
                // The Editor is created only so that its timer answers the two modal dialogs
                // below.
                var connection = new ServerConnection { AilConnectionString = "Data Source=a.sdf" };
                ed.Answer(f =>
                {
                    Editor.Field<TextBox>(f, "tbAilConnectionString").Text = "Data Source=b.sdf";
                    return Editor.Click(f, "Close Window");
                });
                // ShowDialog blocks until the answer clicks Close Window, after the connection
                // string box has been edited.
                using (var form = new FormServerEdit(connection)) form.ShowDialog();
                // The dialog was not saved, so the connection must keep its first value.
                Assert.Equal("Data Source=a.sdf", connection.AilConnectionString);

                var queue = new QueueConnection { Name = "Inbox", Parameters = { new QueueConnectionParameter { Name = "queueName", Value = "inbox" } } };
                ed.Answer(f =>
                {
                    // Row 0 is the queueName parameter and cell 1 holds its value.
                    Editor.Field<DataGridView>(f, "dataQueueProperties").Rows[0].Cells[1].Value = "edited";
                    return Editor.Click(f, "Cancel");
                });
                // The queue is handed to the model before the dialog is shown, so the grid lists
                // its parameters.
                using (var form = new FormQueueEditor()) { form.Model.QueueConfig = queue; form.ShowDialog(); }
                Assert.Equal("inbox", queue.Parameters.Single().Value);
            }
        }

        /// <summary>
        /// Reads the value of the single parameter of the named queue from the scripting queue
        /// configuration section. Single throws unless exactly one queue of that name, and exactly
        /// one parameter, exists.
        /// </summary>
        private static string QueueParameter(string queue)
        {
            return ScriptingQueueConnections.Config.Queues.Cast<ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement>().Single(q => q.Name == queue)
                .Parameters.Cast<ScriptingQueueConnectionsSection.QueuesElementCollection.QueueElement.ParametersElementCollection.ParameterElement>().Single().Value;
        }

        /// <summary>
        /// Calls a private event handler with the owner itself as sender and empty arguments, as
        /// the control's own event would.
        /// </summary>
        private static void Handler(object owner, string name)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action once the answer has returned and leaves the dialog open for the next
        /// answer: Mono's timer does not tick inside its own tick, so a dialog opened within an
        /// answer would never be answered.
        /// </summary>
        private static bool Later(Form form, Action action)
        {
            // BeginInvoke posts the action to the dialog's message queue, so it runs after the
            // timer tick has returned.
            form.BeginInvoke(action);
            // AnswerDialog takes the dialog back out of its seen set on false, so a later handler
            // may answer it again.
            return false;
        }

        /// <summary>Runs the body on that project list, then puts the user's list back.</summary>
        private static void WithProjects(List<ServerDefinition> projects, Action body)
        {
            // kept stays null when there was no file, and then the file is deleted afterwards
            // instead of being rewritten.
            string file = FormSelectProject.ProjectsFile;
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            // The test list is written before the body runs, and the finally block below restores
            // the previous state even when an assert fails.
            FormSelectProject.SaveProjects(file, projects);
            try
            {
                body();
            }
            finally
            {
                if (kept == null) File.Delete(file); else File.WriteAllText(file, kept);
            }
        }
    }
}
