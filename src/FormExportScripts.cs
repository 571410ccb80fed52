/*
 * Lets the user pick development or production scripts and write them to an indented JSON export
 * file. The caller fills DevelopmentScripts and ProductionScripts before showing the form. OnLoad
 * and the radio buttons refill the check list from whichever list is selected. Export builds an
 * ExportFileConfiguration from the checked items and the packages read through
 * DispatchMessageAdapter, writes it, reports the count and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using Newtonsoft.Json;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Writes the chosen development or production scripts, with their packages, to the export
    /// file that FormImportScripts reads.
    /// </summary>
    public partial class FormExportScripts : Form
    {
        public FormExportScripts()
        {
            InitializeComponent();
        }

        public List<DispatchMessageType> DevelopmentScripts { get; set; }
        public List<DispatchMessageType> ProductionScripts { get; set; }

        public static string ExportFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export"); }
        }

        /// <summary>The scripts with the packages they are assigned to.</summary>
        public static ExportFileConfiguration CreateExportConfiguration(IEnumerable<DispatchMessageType> scripts, IEnumerable<Package> packages)
        {
            var cfg = new ExportFileConfiguration();
            cfg.MessageTypes.AddRange(scripts);
            // Keeps only packages whose Id matches a chosen script's PackageId, so unused packages
            // are left out: scripts with PackageId 3 and 3 among packages 1 and 3 give just
            // package 3.
            cfg.Packages.AddRange(packages.Where(p => cfg.MessageTypes.Any(s => s.PackageId == p.Id)));
            return cfg;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowScripts();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Switching fires CheckedChanged on both buttons, one unchecking and one checking, so
            // this guard refills the list once.
            if (((RadioButton)sender).Checked) ShowScripts();
        }

        private void ShowScripts()
        {
            // A list the caller left null shows as empty.
            List<DispatchMessageType> scripts = (radioButtonProduction.Checked ? ProductionScripts : DevelopmentScripts) ?? new List<DispatchMessageType>();
            checkedListBoxScripts.Items.Clear();
            // Every script starts checked, so by default all of them are exported.
            foreach (DispatchMessageType script in scripts)
                checkedListBoxScripts.Items.Add(script, true);
            // Mono can leave the refilled list painted with stale check boxes otherwise.
            checkedListBoxScripts.Invalidate();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Creates the folder if it is missing, so the dialog can open in it.
            Directory.CreateDirectory(ExportFolder);
            saveFileDialog.InitialDirectory = ExportFolder;
            // Cancelling the save dialog leaves this form open.
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;

            ExportFileConfiguration cfg = CreateExportConfiguration(checkedListBoxScripts.CheckedItems.Cast<DispatchMessageType>(), DispatchMessageAdapter.GetPackages());
            File.WriteAllText(saveFileDialog.FileName, JsonConvert.SerializeObject(cfg, Formatting.Indented));
            MessageBox.Show(this, string.Format("{0} script(s) exported to {1}", cfg.MessageTypes.Count, saveFileDialog.FileName), Text);
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }
    }
}
