using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormScriptViewer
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
            this.syntaxEditorScript = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.buttonClose = new Button();
            this.SuspendLayout();

            this.syntaxEditorScript.Dock = DockStyle.Fill;
            this.syntaxEditorScript.Document = new ActiproSoftware.SyntaxEditor.Document();
            this.syntaxEditorScript.LineNumberMarginVisible = true;
            this.syntaxEditorScript.Name = "syntaxEditorScript";
            // Close (also Escape), for hosts that show no title bar.
            this.buttonClose.Dock = DockStyle.Bottom;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "Close";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.syntaxEditorScript);
            this.Controls.Add(this.buttonClose);
            this.Name = "FormScriptViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "View Script";
            this.ResumeLayout(false);
        }

        private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorScript;
        private Button buttonClose;
    }
}
