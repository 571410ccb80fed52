using System.Windows.Forms;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Asks before the script's newest (development) version becomes its production version.
    /// </summary>
    public partial class FormPublish : Form
    {
        public FormPublish()
        {
            InitializeComponent();
        }

        /// <summary>Publishes the script on OK and returns OK; Cancel changes nothing.</summary>
        public static DialogResult Show(DispatchMessageType script)
        {
            using (var form = new FormPublish())
            {
                form.labelScript.Text = string.Format("Script: {0}    Version: {1}", script.Name, script.Version);
                if (form.ShowDialog() != DialogResult.OK)
                    return DialogResult.Cancel;
            }
            DispatchMessageTypeAdapter.Publish(script);
            return DialogResult.OK;
        }
    }
}
