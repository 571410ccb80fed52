using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormPopupEditor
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
            this.panelFrame = new Panel();
            this.labelPrompt = new Label();
            this.textBoxText = new TextBox();
            this.panelFrame.SuspendLayout();
            this.SuspendLayout();

            this.panelFrame.BorderStyle = BorderStyle.FixedSingle;
            this.panelFrame.Controls.Add(this.labelPrompt);
            this.panelFrame.Controls.Add(this.textBoxText);
            this.panelFrame.Dock = DockStyle.Fill;

            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new Point(3, 3);
            this.labelPrompt.Text = "New package name:";

            this.textBoxText.Location = new Point(3, 19);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new Size(DefaultWidth - 8, 20);
            this.textBoxText.KeyDown += new KeyEventHandler(this.textBoxText_KeyDown);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Info;
            this.ClientSize = new Size(DefaultWidth, 46);
            this.Controls.Add(this.panelFrame);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormPopupEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "New Package";
            this.panelFrame.ResumeLayout(false);
            this.panelFrame.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panelFrame;
        private Label labelPrompt;
        private TextBox textBoxText;
    }
}
