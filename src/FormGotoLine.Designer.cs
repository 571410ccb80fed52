using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormGotoLine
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
            this.labelLine = new Label();
            this.textBoxLine = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelLine.AutoSize = true;
            this.labelLine.Location = new Point(12, 9);
            this.labelLine.Name = "labelLine";

            this.textBoxLine.Location = new Point(12, 25);
            this.textBoxLine.Name = "textBoxLine";
            this.textBoxLine.Size = new Size(230, 20);

            this.buttonOK.Location = new Point(86, 55);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(167, 55);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";

            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(254, 92);
            this.Controls.AddRange(new Control[] { this.labelLine, this.textBoxLine, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGotoLine";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Go To Line";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelLine;
        private TextBox textBoxLine;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
