using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class ScriptHistoryControl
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
            this.splitContainer = new SplitContainer();
            this.listViewVersions = new ListView();
            this.columnHeaderVersion = new ColumnHeader();
            this.columnHeaderTime = new ColumnHeader();
            this.columnHeaderState = new ColumnHeader();
            this.syntaxEditorScript = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();

            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.listViewVersions);
            this.splitContainer.Panel2.Controls.Add(this.syntaxEditorScript);
            this.splitContainer.Size = new Size(687, 476);
            this.splitContainer.SplitterDistance = 140;

            this.listViewVersions.Columns.AddRange(new ColumnHeader[] { this.columnHeaderVersion, this.columnHeaderTime, this.columnHeaderState });
            this.listViewVersions.Dock = DockStyle.Fill;
            this.listViewVersions.FullRowSelect = true;
            this.listViewVersions.HideSelection = false;
            this.listViewVersions.MultiSelect = false;
            this.listViewVersions.Name = "listViewVersions";
            this.listViewVersions.View = View.Details;
            this.listViewVersions.SelectedIndexChanged += new System.EventHandler(this.listViewVersions_SelectedIndexChanged);

            this.columnHeaderVersion.Text = "Version";
            this.columnHeaderVersion.Width = 70;
            this.columnHeaderTime.Text = "Created";
            this.columnHeaderTime.Width = 150;
            this.columnHeaderState.Text = "State";
            this.columnHeaderState.Width = 100;

            this.syntaxEditorScript.Dock = DockStyle.Fill;
            this.syntaxEditorScript.Document = new ActiproSoftware.SyntaxEditor.Document();
            this.syntaxEditorScript.LineNumberMarginVisible = true;
            this.syntaxEditorScript.Name = "syntaxEditorScript";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ScriptHistoryControl";
            this.Size = new Size(687, 476);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SplitContainer splitContainer;
        private ListView listViewVersions;
        private ColumnHeader columnHeaderVersion;
        private ColumnHeader columnHeaderTime;
        private ColumnHeader columnHeaderState;
        private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorScript;
    }
}
