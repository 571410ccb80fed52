/*
 * Shows one ConnectionStringSettings for editing and, on OK, replaces it with a new one built from
 * the three fields. Assign Model before showing the form, since OnLoad copies its values into the
 * controls only once; Cancel leaves the setting untouched.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Edits a named connection string and its provider. On OK the model holds the edited values.
    /// </summary>
    public partial class FormConnectionEditor : Form
    {
        public class DataModel
        {
            public ConnectionStringSettings CurrentConnectionStringSetting { get; set; }
        }

        public FormConnectionEditor()
        {
            InitializeComponent();
            Model = new DataModel { CurrentConnectionStringSetting = new ConnectionStringSettings() };
        }

        public DataModel Model { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            textBoxName.Text = Model.CurrentConnectionStringSetting.Name;
            textBoxConnectionString.Text = Model.CurrentConnectionStringSetting.ConnectionString;
            comboBoxProvider.Text = Model.CurrentConnectionStringSetting.ProviderName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Builds a new object instead of editing in place, so the instance the caller passed
            // in keeps its old values.
            Model.CurrentConnectionStringSetting = new ConnectionStringSettings(textBoxName.Text, textBoxConnectionString.Text, comboBoxProvider.Text);
        }
    }
}
