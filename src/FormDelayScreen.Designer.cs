using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormDelayScreen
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
            this.labelTitle = new Label();
            this.labelMessage = new Label();
            this.panelFrame.SuspendLayout();
            this.SuspendLayout();

            this.panelFrame.BackColor = SystemColors.Window;
            this.panelFrame.BorderStyle = BorderStyle.FixedSingle;
            this.panelFrame.Controls.Add(this.labelMessage);
            this.panelFrame.Controls.Add(this.labelTitle);
            this.panelFrame.Dock = DockStyle.Fill;
            this.panelFrame.Padding = new Padding(16);

            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.labelTitle.Size = new Size(368, 36);
            this.labelTitle.Text = "Script Editor";

            this.labelMessage.Dock = DockStyle.Fill;
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Text = "Starting...";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 110);
            this.ControlBox = false;
            this.Controls.Add(this.panelFrame);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormDelayScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Script Editor";
            this.TopMost = true;
            this.panelFrame.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panelFrame;
        private Label labelTitle;
        private Label labelMessage;
    }
}
