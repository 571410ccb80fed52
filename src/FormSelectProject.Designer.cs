using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormSelectProject
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelProjects = new Label();
            this.listBoxProjects = new ListBox();
            this.buttonAddProject = new Button();
            this.buttonRemoveProject = new Button();
            this.panelProject = new Panel();
            this.labelName = new Label();
            this.textBoxName = new TextBox();
            this.labelFolders = new Label();
            this.textBoxFolders = new TextBox();
            this.labelDLLs = new Label();
            this.textBoxDLLs = new TextBox();
            this.labelNamespaces = new Label();
            this.textBoxNamespaces = new TextBox();
            this.buttonServerConnection = new Button();
            this.groupBoxDataSources = new GroupBox();
            this.listBoxDataSources = new ListBox();
            this.buttonAddDataSource = new Button();
            this.buttonEditDataSource = new Button();
            this.buttonRemoveDataSource = new Button();
            this.groupBoxQueues = new GroupBox();
            this.listBoxQueues = new ListBox();
            this.buttonAddQueue = new Button();
            this.buttonEditQueue = new Button();
            this.buttonRemoveQueue = new Button();
            this.buttonSelect = new Button();
            this.buttonExit = new Button();
            this.panelProject.SuspendLayout();
            this.groupBoxDataSources.SuspendLayout();
            this.groupBoxQueues.SuspendLayout();
            this.SuspendLayout();

            this.labelProjects.AutoSize = true;
            this.labelProjects.Location = new Point(12, 9);
            this.labelProjects.Text = "Projects";

            this.listBoxProjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listBoxProjects.IntegralHeight = false;
            this.listBoxProjects.Location = new Point(12, 25);
            this.listBoxProjects.Name = "listBoxProjects";
            this.listBoxProjects.Size = new Size(200, 411);
            this.listBoxProjects.SelectedIndexChanged += new System.EventHandler(this.listBoxProjects_SelectedIndexChanged);

            this.buttonAddProject.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAddProject.Location = new Point(12, 447);
            this.buttonAddProject.Name = "buttonAddProject";
            this.buttonAddProject.Size = new Size(97, 25);
            this.buttonAddProject.Text = "Add";
            this.buttonAddProject.Click += new System.EventHandler(this.buttonAddProject_Click);

            this.buttonRemoveProject.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonRemoveProject.Location = new Point(115, 447);
            this.buttonRemoveProject.Name = "buttonRemoveProject";
            this.buttonRemoveProject.Size = new Size(97, 25);
            this.buttonRemoveProject.Text = "Remove";
            this.buttonRemoveProject.Click += new System.EventHandler(this.buttonRemoveProject_Click);

            // Project details; the text boxes are stored when they lose the focus.
            this.panelProject.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelProject.Controls.AddRange(new Control[] { this.labelName, this.textBoxName, this.labelFolders, this.textBoxFolders,
                this.labelDLLs, this.textBoxDLLs, this.labelNamespaces, this.textBoxNamespaces, this.buttonServerConnection,
                this.groupBoxDataSources, this.groupBoxQueues });
            this.panelProject.Location = new Point(224, 9);
            this.panelProject.Name = "panelProject";
            this.panelProject.Size = new Size(464, 432);

            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(0, 0);
            this.labelName.Text = "Project name";

            this.textBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxName.Location = new Point(0, 16);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(464, 20);
            this.textBoxName.Leave += new System.EventHandler(this.textBoxField_Leave);

            this.labelFolders.AutoSize = true;
            this.labelFolders.Location = new Point(0, 44);
            this.labelFolders.Text = "Assembly folders (comma-separated)";

            this.textBoxFolders.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxFolders.Location = new Point(0, 60);
            this.textBoxFolders.Name = "textBoxFolders";
            this.textBoxFolders.Size = new Size(464, 20);
            this.textBoxFolders.Leave += new System.EventHandler(this.textBoxField_Leave);

            this.labelDLLs.AutoSize = true;
            this.labelDLLs.Location = new Point(0, 88);
            this.labelDLLs.Text = "Assembly DLLs (comma-separated)";

            this.textBoxDLLs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxDLLs.Location = new Point(0, 104);
            this.textBoxDLLs.Name = "textBoxDLLs";
            this.textBoxDLLs.Size = new Size(464, 20);
            this.textBoxDLLs.Leave += new System.EventHandler(this.textBoxField_Leave);

            this.labelNamespaces.AutoSize = true;
            this.labelNamespaces.Location = new Point(0, 132);
            this.labelNamespaces.Text = "Script namespaces (comma-separated)";

            this.textBoxNamespaces.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxNamespaces.Location = new Point(0, 148);
            this.textBoxNamespaces.Name = "textBoxNamespaces";
            this.textBoxNamespaces.Size = new Size(464, 20);
            this.textBoxNamespaces.Leave += new System.EventHandler(this.textBoxField_Leave);

            this.buttonServerConnection.Location = new Point(0, 178);
            this.buttonServerConnection.Name = "buttonServerConnection";
            this.buttonServerConnection.Size = new Size(160, 25);
            this.buttonServerConnection.Text = "Server Connection...";
            this.buttonServerConnection.Click += new System.EventHandler(this.buttonServerConnection_Click);

            this.groupBoxDataSources.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxDataSources.Controls.AddRange(new Control[] { this.listBoxDataSources, this.buttonAddDataSource, this.buttonEditDataSource, this.buttonRemoveDataSource });
            this.groupBoxDataSources.Location = new Point(0, 212);
            this.groupBoxDataSources.Size = new Size(464, 108);
            this.groupBoxDataSources.Text = "Data source connections";

            this.listBoxDataSources.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxDataSources.IntegralHeight = false;
            this.listBoxDataSources.Location = new Point(6, 19);
            this.listBoxDataSources.Name = "listBoxDataSources";
            this.listBoxDataSources.Size = new Size(364, 83);

            this.buttonAddDataSource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonAddDataSource.Location = new Point(376, 19);
            this.buttonAddDataSource.Size = new Size(82, 25);
            this.buttonAddDataSource.Text = "Add";
            this.buttonAddDataSource.Click += new System.EventHandler(this.buttonAddDataSource_Click);

            this.buttonEditDataSource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonEditDataSource.Location = new Point(376, 48);
            this.buttonEditDataSource.Size = new Size(82, 25);
            this.buttonEditDataSource.Text = "Edit";
            this.buttonEditDataSource.Click += new System.EventHandler(this.buttonEditDataSource_Click);

            this.buttonRemoveDataSource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonRemoveDataSource.Location = new Point(376, 77);
            this.buttonRemoveDataSource.Size = new Size(82, 25);
            this.buttonRemoveDataSource.Text = "Remove";
            this.buttonRemoveDataSource.Click += new System.EventHandler(this.buttonRemoveDataSource_Click);

            this.groupBoxQueues.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxQueues.Controls.AddRange(new Control[] { this.listBoxQueues, this.buttonAddQueue, this.buttonEditQueue, this.buttonRemoveQueue });
            this.groupBoxQueues.Location = new Point(0, 324);
            this.groupBoxQueues.Size = new Size(464, 108);
            this.groupBoxQueues.Text = "Queue connections";

            this.listBoxQueues.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxQueues.IntegralHeight = false;
            this.listBoxQueues.Location = new Point(6, 19);
            this.listBoxQueues.Name = "listBoxQueues";
            this.listBoxQueues.Size = new Size(364, 83);

            this.buttonAddQueue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonAddQueue.Location = new Point(376, 19);
            this.buttonAddQueue.Size = new Size(82, 25);
            this.buttonAddQueue.Text = "Add";
            this.buttonAddQueue.Click += new System.EventHandler(this.buttonAddQueue_Click);

            this.buttonEditQueue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonEditQueue.Location = new Point(376, 48);
            this.buttonEditQueue.Size = new Size(82, 25);
            this.buttonEditQueue.Text = "Edit";
            this.buttonEditQueue.Click += new System.EventHandler(this.buttonEditQueue_Click);

            this.buttonRemoveQueue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonRemoveQueue.Location = new Point(376, 77);
            this.buttonRemoveQueue.Size = new Size(82, 25);
            this.buttonRemoveQueue.Text = "Remove";
            this.buttonRemoveQueue.Click += new System.EventHandler(this.buttonRemoveQueue_Click);

            this.buttonSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonSelect.Location = new Point(532, 447);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new Size(75, 25);
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);

            this.buttonExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExit.DialogResult = DialogResult.Abort;
            this.buttonExit.Location = new Point(613, 447);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(75, 25);
            this.buttonExit.Text = "Exit";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 484);
            this.Controls.AddRange(new Control[] { this.labelProjects, this.listBoxProjects, this.buttonAddProject, this.buttonRemoveProject,
                this.panelProject, this.buttonSelect, this.buttonExit });
            this.MinimumSize = new Size(600, 500);
            this.Name = "FormSelectProject";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Project";
            this.panelProject.ResumeLayout(false);
            this.panelProject.PerformLayout();
            this.groupBoxDataSources.ResumeLayout(false);
            this.groupBoxQueues.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelProjects;
        private ListBox listBoxProjects;
        private Button buttonAddProject;
        private Button buttonRemoveProject;
        private Panel panelProject;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelFolders;
        private TextBox textBoxFolders;
        private Label labelDLLs;
        private TextBox textBoxDLLs;
        private Label labelNamespaces;
        private TextBox textBoxNamespaces;
        private Button buttonServerConnection;
        private GroupBox groupBoxDataSources;
        private ListBox listBoxDataSources;
        private Button buttonAddDataSource;
        private Button buttonEditDataSource;
        private Button buttonRemoveDataSource;
        private GroupBox groupBoxQueues;
        private ListBox listBoxQueues;
        private Button buttonAddQueue;
        private Button buttonEditQueue;
        private Button buttonRemoveQueue;
        private Button buttonSelect;
        private Button buttonExit;
    }
}
