/*
 * Shows the running production copy of a script in a disabled editor and asks the user to confirm
 * reverting to it; the form only reports the choice through DialogResult and changes no data
 * itself.
 */
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using System;
using System.Linq;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    public partial class FormRevertScript : Form
    {
        DispatchMessageType _CurrentScript;
        DispatchMessageType _CurrentProductionScript;

        public FormRevertScript(DispatchMessageType currentScript)
        {
            InitializeComponent();
            _CurrentScript = currentScript;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Matched by Name; SingleOrDefault gives null when no running script matches and
            // throws if several share the name.
            _CurrentProductionScript = DispatchMessageTypeAdapter.GetRunningScripts().SingleOrDefault(a => a.Name == _CurrentScript.Name);

            if (_CurrentProductionScript == null)
            {
                MessageBox.Show("Script has no active or running production script.  Nothing to revert.");
                Close();
            }
            else
            {
                labelScriptName.Text = _CurrentProductionScript.Name;
                syntaxEditorScript.Text = _CurrentProductionScript.Script;
            }
        }


        private void buttonRevertScript_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a dialog closes it, so either answer ends the form.
            if (MessageBox.Show("Are you sure?", "Revert Development Script", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
        }
    }
}
