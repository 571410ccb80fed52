using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormDLLInfo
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
            this.labelBad = new Label();
            this.listBoxBad = new ListBox();
            this.labelGood = new Label();
            this.listBoxGood = new ListBox();
            this.buttonOK = new Button();
            this.SuspendLayout();

            this.labelBad.AutoSize = true;
            this.labelBad.Location = new Point(12, 9);
            this.labelBad.Name = "labelBad";

            this.listBoxBad.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxBad.ForeColor = Color.DarkRed;
            this.listBoxBad.HorizontalScrollbar = true;
            this.listBoxBad.IntegralHeight = false;
            this.listBoxBad.Location = new Point(12, 25);
            this.listBoxBad.Name = "listBoxBad";
            this.listBoxBad.Size = new Size(560, 120);

            this.labelGood.AutoSize = true;
            this.labelGood.Location = new Point(12, 153);
            this.labelGood.Name = "labelGood";

            this.listBoxGood.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxGood.HorizontalScrollbar = true;
            this.listBoxGood.IntegralHeight = false;
            this.listBoxGood.Location = new Point(12, 169);
            this.listBoxGood.Name = "listBoxGood";
            this.listBoxGood.Size = new Size(560, 180);

            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(497, 359);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Text = "OK";

            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(584, 396);
            this.Controls.AddRange(new Control[] { this.labelBad, this.listBoxBad, this.labelGood, this.listBoxGood, this.buttonOK });
            this.MinimizeBox = false;
            this.Name = "FormDLLInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Assembly References";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelBad;
        private ListBox listBoxBad;
        private Label labelGood;
        private ListBox listBoxGood;
        private Button buttonOK;
    }
}
