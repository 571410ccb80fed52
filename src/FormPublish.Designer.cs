using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormPublish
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
            this.labelQuestion = new Label();
            this.labelScript = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelQuestion.Location = new Point(12, 12);
            this.labelQuestion.Size = new Size(400, 32);
            this.labelQuestion.Text = "Publish this version as the production script? The service runs the production version.";

            this.labelScript.AutoSize = true;
            this.labelScript.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.labelScript.Location = new Point(12, 52);
            this.labelScript.Name = "labelScript";

            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(256, 82);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Text = "Publish";

            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(337, 82);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";

            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(424, 119);
            this.Controls.AddRange(new Control[] { this.labelQuestion, this.labelScript, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPublish";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Publish Script";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelQuestion;
        private Label labelScript;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
