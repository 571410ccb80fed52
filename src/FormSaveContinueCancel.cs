/*
 * Modal prompt for unsaved work that turns each of its three buttons into a distinct DialogResult:
 * Save gives OK, Discard gives Ignore, Cancel gives Cancel.
 */
using System;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    public partial class FormSaveContinueCancel : Form
    {
        public FormSaveContinueCancel()
        {
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {

            // All three buttons share this handler, so the sender's Name picks the result; a
            // renamed button matches no case and leaves the dialog open.
            switch (((Button)sender).Name)
            {
                case "buttonSave":
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;

                case "buttonDiscardChanges":
                    DialogResult = System.Windows.Forms.DialogResult.Ignore;
                    break;

                case "buttonCancelKeepWorkOpen":
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
            }

        }
    }
}
