using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormConnectionEditor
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
            this.textBoxName = new TextBox();
            this.labelConnectionString = new Label();
            this.textBoxConnectionString = new TextBox();
            this.labelProvider = new Label();
            this.comboBoxProvider = new ComboBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(12, 9);
            this.labelName.Text = "Name";

            this.textBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxName.Location = new Point(12, 25);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(440, 20);

            this.labelConnectionString.AutoSize = true;
            this.labelConnectionString.Location = new Point(12, 53);
            this.labelConnectionString.Text = "Connection string";

            this.textBoxConnectionString.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxConnectionString.Location = new Point(12, 69);
            this.textBoxConnectionString.Multiline = true;
            this.textBoxConnectionString.Name = "textBoxConnectionString";
            this.textBoxConnectionString.ScrollBars = ScrollBars.Vertical;
            this.textBoxConnectionString.Size = new Size(440, 60);

            this.labelProvider.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelProvider.AutoSize = true;
            this.labelProvider.Location = new Point(12, 137);
            this.labelProvider.Text = "Provider";

            this.comboBoxProvider.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxProvider.Items.AddRange(new object[] { "System.Data.SqlClient", "System.Data.SqlServerCe.4.0", "System.Data.OracleClient" });
            this.comboBoxProvider.Location = new Point(12, 153);
            this.comboBoxProvider.Name = "comboBoxProvider";
            this.comboBoxProvider.Size = new Size(440, 21);

            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(296, 186);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(377, 186);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";

            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(464, 223);
            this.Controls.AddRange(new Control[] { this.labelName, this.textBoxName, this.labelConnectionString, this.textBoxConnectionString,
                this.labelProvider, this.comboBoxProvider, this.buttonOK, this.buttonCancel });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 240);
            this.Name = "FormConnectionEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Data Source Connection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelName;
        private TextBox textBoxName;
        private Label labelConnectionString;
        private TextBox textBoxConnectionString;
        private Label labelProvider;
        private ComboBox comboBoxProvider;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
