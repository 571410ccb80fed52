using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    partial class FormExportScripts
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
            this.radioButtonDevelopment = new RadioButton();
            this.radioButtonProduction = new RadioButton();
            this.checkedListBoxScripts = new CheckedListBox();
            this.buttonExport = new Button();
            this.buttonCancel = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.SuspendLayout();

            this.radioButtonDevelopment.AutoSize = true;
            this.radioButtonDevelopment.Checked = true;
            this.radioButtonDevelopment.Location = new Point(12, 12);
            this.radioButtonDevelopment.Name = "radioButtonDevelopment";
            this.radioButtonDevelopment.Text = "Development scripts";
            this.radioButtonDevelopment.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);

            this.radioButtonProduction.AutoSize = true;
            this.radioButtonProduction.Location = new Point(180, 12);
            this.radioButtonProduction.Name = "radioButtonProduction";
            this.radioButtonProduction.Text = "Production scripts";
            this.radioButtonProduction.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);

            this.checkedListBoxScripts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkedListBoxScripts.CheckOnClick = true;
            this.checkedListBoxScripts.IntegralHeight = false;
            this.checkedListBoxScripts.Location = new Point(12, 40);
            this.checkedListBoxScripts.Name = "checkedListBoxScripts";
            this.checkedListBoxScripts.Size = new Size(400, 300);

            this.buttonExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExport.Location = new Point(256, 350);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new Size(75, 25);
            this.buttonExport.Text = "Export...";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);

            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(337, 350);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";

            // Same file type as FormImportScripts' open dialog.
            this.saveFileDialog.DefaultExt = "pririvia";
            this.saveFileDialog.FileName = "export.pririvia";
            this.saveFileDialog.Filter = "Script Export Files|*.pririvia";
            this.saveFileDialog.Title = "Export Scripts";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(424, 387);
            this.Controls.AddRange(new Control[] { this.radioButtonDevelopment, this.radioButtonProduction, this.checkedListBoxScripts, this.buttonExport, this.buttonCancel });
            this.MinimizeBox = false;
            this.Name = "FormExportScripts";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export Scripts";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RadioButton radioButtonDevelopment;
        private RadioButton radioButtonProduction;
        private CheckedListBox checkedListBoxScripts;
        private Button buttonExport;
        private Button buttonCancel;
        private SaveFileDialog saveFileDialog;
    }
}
