using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormDebugParameters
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
            this.labelName = new Label();
            this.labelData = new Label();
            this.textBoxData = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(12, 9);
            this.labelName.Name = "labelName";

            this.labelData.AutoSize = true;
            this.labelData.Location = new Point(12, 29);
            this.labelData.Text = "Message data";

            this.textBoxData.AcceptsReturn = true;
            this.textBoxData.AcceptsTab = true;
            this.textBoxData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxData.Font = new Font(FontFamily.GenericMonospace, 9.75F);
            this.textBoxData.Location = new Point(12, 45);
            this.textBoxData.Multiline = true;
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.ScrollBars = ScrollBars.Both;
            this.textBoxData.Size = new Size(560, 270);
            this.textBoxData.WordWrap = false;

            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(416, 324);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(497, 324);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(584, 361);
            this.Controls.AddRange(new Control[] { this.labelName, this.labelData, this.textBoxData, this.buttonOK, this.buttonCancel });
            this.MinimizeBox = false;
            this.Name = "FormDebugParameters";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Script Parameters";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelName;
        private Label labelData;
        private TextBox textBoxData;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
