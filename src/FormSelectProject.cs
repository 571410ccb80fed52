/*
 * Lets the user keep a list of projects (ServerDefinition objects) stored as indented JSON in the
 * app's temp folder, pick one, and edit its fields and connections. The constructor loads the list
 * and preselects a project; the ShowProjectList and ShowProject methods fill the list box, text
 * boxes and connection lists from the in-memory objects. Text-box edits are copied back by
 * StoreFields when a field is left or the form closes. Connection edits go through sub-dialogs
 * that change the objects in place. Every change rewrites the whole file at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DM.Library.Domain.Configuration;
using Newtonsoft.Json;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Keeps the list of projects (server definitions) and lets the user edit them and choose one.
    /// Every change is written to <see cref="ProjectsFile"/> at once.
    /// </summary>
    public partial class FormSelectProject : Form
    {
        /// <summary>
        /// The list box holds these same object references, so edits made through the form change
        /// the list that SaveProjects writes.
        /// </summary>
        private List<ServerDefinition> _Projects;
        private ServerDefinition _SelectedProject;
        /// <summary>
        /// Set only while ShowProject fills the text boxes. StoreFields returns early while it is
        /// set, so fields half-filled for a newly selected project are never copied into it.
        /// </summary>
        private bool _ShowingProject;

        public FormSelectProject(string projectName)
        {
            InitializeComponent();
            // With no file this is an empty list, so nothing is selected and the project panel is
            // disabled.
            _Projects = LoadProjects(ProjectsFile);
            // The named project is preselected; without a match the first one is.
            ShowProjectList(_Projects.FirstOrDefault(a => a.Name == projectName) ?? _Projects.FirstOrDefault());
        }

        /// <summary>The project selected in the list, whatever button closed the dialog.</summary>
        public ServerDefinition SelectedProject
        {
            get { return _SelectedProject; }
        }

        public static string ProjectsFile
        {
            get { return Path.Combine(Program.TempAppPath, "Projects.json"); }
        }

        public static List<ServerDefinition> LoadProjects(string fileName)
        {
            if (!File.Exists(fileName))
                return new List<ServerDefinition>();
            // JSON text "null" deserializes to null and becomes an empty list; malformed JSON
            // makes Json.NET throw.
            return JsonConvert.DeserializeObject<List<ServerDefinition>>(File.ReadAllText(fileName)) ?? new List<ServerDefinition>();
        }

        public static void SaveProjects(string fileName, List<ServerDefinition> projects)
        {
            // File.WriteAllText does not create missing folders, so the folder is made first; this
            // does nothing if it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            File.WriteAllText(fileName, JsonConvert.SerializeObject(projects, Formatting.Indented));
        }

        private void SaveProjects()
        {
            SaveProjects(ProjectsFile, _Projects);
        }

        private void ShowProjectList(ServerDefinition selected)
        {
            // BeginUpdate and EndUpdate keep the list box from redrawing once per added item.
            listBoxProjects.BeginUpdate();
            listBoxProjects.Items.Clear();
            listBoxProjects.Items.AddRange(_Projects.ToArray());
            listBoxProjects.EndUpdate();
            // Setting the selection can raise SelectedIndexChanged, which shows the project when
            // it differs from _SelectedProject. The next call still fills the fields when no event
            // fires, for example when selected is null.
            listBoxProjects.SelectedItem = selected;
            ShowProject(selected);
        }

        private void ShowProject(ServerDefinition project)
        {
            _SelectedProject = project;
            _ShowingProject = true;
            // With a null project every field is set to null, which shows as empty text.
            panelProject.Enabled = project != null;
            textBoxName.Text = project?.Name;
            textBoxFolders.Text = project?.DynamicFoldersString;
            textBoxDLLs.Text = project?.DynamicDLLString;
            textBoxNamespaces.Text = project?.ScriptNamespaces;
            ShowConnections();
            _ShowingProject = false;
        }

        private void ShowConnections()
        {
            listBoxDataSources.Items.Clear();
            listBoxQueues.Items.Clear();
            if (_SelectedProject == null) return;
            listBoxDataSources.Items.AddRange(_SelectedProject.ConnectionStrings.ToArray());
            listBoxQueues.Items.AddRange(_SelectedProject.QueueConnections.ToArray());
        }

        /// <summary>
        /// Copies the text fields into the selected project and saves the list. An empty name is
        /// refused: the old name is put back.
        /// </summary>
        private void StoreFields()
        {
            ServerDefinition project = _SelectedProject;
            // A null project can occur when the list is empty.
            if (project == null || _ShowingProject) return;
            if (string.IsNullOrWhiteSpace(textBoxName.Text))
            {
                MessageBox.Show(this, "A project must have a name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The old name is restored and the other fields are not stored either, so nothing
                // from this pass is saved.
                textBoxName.Text = project.Name;
                return;
            }
            // The list box does not refresh an item's text by itself, so a rename rebuilds the
            // list with the same project still selected.
            bool renamed = project.Name != textBoxName.Text;
            project.Name = textBoxName.Text;
            project.DynamicFoldersString = textBoxFolders.Text;
            project.DynamicDLLString = textBoxDLLs.Text;
            project.ScriptNamespaces = textBoxNamespaces.Text;
            // Saves on every call, even when no field changed.
            SaveProjects();
            if (renamed) ShowProjectList(project);
        }

        private void textBoxField_Leave(object sender, EventArgs e)
        {
            StoreFields();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stores edits still sitting in the text boxes before the dialog closes, whichever way
            // it closes.
            StoreFields();
            base.OnFormClosing(e);
        }

        private void listBoxProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reference comparison. Reselecting the project already shown, as ShowProjectList
            // does, does not refill the fields.
            if (listBoxProjects.SelectedItem != _SelectedProject)
                ShowProject(listBoxProjects.SelectedItem as ServerDefinition);
        }

        private void buttonAddProject_Click(object sender, EventArgs e)
        {
            // Nothing keeps names unique. Adding twice gives two "New Project" entries, and the
            // constructor's name lookup takes the first of them.
            var project = new ServerDefinition { Name = "New Project" };
            _Projects.Add(project);
            SaveProjects();
            ShowProjectList(project);
            // The default name is selected so that typing replaces it.
            textBoxName.Focus();
            textBoxName.SelectAll();
        }

        private void buttonRemoveProject_Click(object sender, EventArgs e)
        {
            if (_SelectedProject == null) return;
            if (MessageBox.Show(this, string.Format("Remove the project '{0}'?", _SelectedProject.Name), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _Projects.Remove(_SelectedProject);
            SaveProjects();
            // Selects the first remaining project, or none when the list is now empty.
            ShowProjectList(_Projects.FirstOrDefault());
        }

        private void buttonServerConnection_Click(object sender, EventArgs e)
        {
            // FormServerEdit writes into the connection on every uncancelled close.
            using (var form = new FormServerEdit(_SelectedProject.Connection))
            {
                form.ShowDialog(this);
            }
            // Saved after every close of the dialog, whether or not anything changed.
            SaveProjects();
        }

        private void buttonAddDataSource_Click(object sender, EventArgs e)
        {
            // A new data source starts empty with the SqlClient provider and joins the project
            // only if the editor is confirmed with OK.
            var connection = new DataSourceConnection { Name = "", ConnectionString = "", ProviderName = "System.Data.SqlClient" };
            if (EditDataSource(connection))
            {
                _SelectedProject.ConnectionStrings.Add(connection);
                ConnectionsChanged();
            }
        }

        private void buttonEditDataSource_Click(object sender, EventArgs e)
        {
            var connection = listBoxDataSources.SelectedItem as DataSourceConnection;
            // The existing object is edited in place, so only OK needs a save and a refresh.
            if (connection != null && EditDataSource(connection))
                ConnectionsChanged();
        }

        private void buttonRemoveDataSource_Click(object sender, EventArgs e)
        {
            var connection = listBoxDataSources.SelectedItem as DataSourceConnection;
            if (connection == null) return;
            _SelectedProject.ConnectionStrings.Remove(connection);
            ConnectionsChanged();
        }

        private bool EditDataSource(DataSourceConnection connection)
        {
            using (var form = new FormConnectionEditor())
            {
                // The editor works on a connection-string setting built from the connection. Its
                // result is written back into the same object only on OK; Cancel leaves the object
                // untouched.
                form.Model.CurrentConnectionStringSetting = connection.GetConnectionStringSetting();
                if (form.ShowDialog(this) != DialogResult.OK)
                    return false;
                connection.SetConnectionString(form.Model.CurrentConnectionStringSetting);
                return true;
            }
        }

        private void buttonAddQueue_Click(object sender, EventArgs e)
        {
            // Like a data source, a new queue is added to the project only when its editor returns
            // OK.
            var queue = new QueueConnection();
            if (EditQueue(queue))
            {
                _SelectedProject.QueueConnections.Add(queue);
                ConnectionsChanged();
            }
        }

        private void buttonEditQueue_Click(object sender, EventArgs e)
        {
            var queue = listBoxQueues.SelectedItem as QueueConnection;
            if (queue != null && EditQueue(queue))
                ConnectionsChanged();
        }

        private void buttonRemoveQueue_Click(object sender, EventArgs e)
        {
            var queue = listBoxQueues.SelectedItem as QueueConnection;
            if (queue == null) return;
            _SelectedProject.QueueConnections.Remove(queue);
            ConnectionsChanged();
        }

        private bool EditQueue(QueueConnection queue)
        {
            // FormQueueEditor changes the connection only when Save (OK) is pressed.
            using (var form = new FormQueueEditor())
            {
                form.Model.QueueConfig = queue;
                // The editor gets the object itself, so on OK the queue has already been changed
                // in place.
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        private void ConnectionsChanged()
        {
            // Writes the whole project list first, then rebuilds both connection lists from the
            // selected project.
            SaveProjects();
            ShowConnections();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (_SelectedProject == null)
            {
                MessageBox.Show(this, "Add a project first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult closes the modal dialog. OnFormClosing then stores pending
            // field edits, and SelectedProject reports the chosen project.
            DialogResult = DialogResult.OK;
        }
    }
}
