/*
 * Lists the stored versions of a script, each with its number, creation time and state, and shows
 * the script text of the chosen version in a read-only editor. Each list item's Tag holds its
 * version object.
 */
using System;
using System.Windows.Forms;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// A document tab listing a script's stored versions; the chosen version's text is shown read-only.
    /// </summary>
    public partial class ScriptHistoryControl : UserControl
    {
        public ScriptHistoryControl()
        {
            InitializeComponent();
            // History is for viewing only, so the text cannot be edited.
            syntaxEditorScript.Document.ReadOnly = true;
        }

        public static ScriptHistoryControl CreateHistoryDocument(DispatchMessageType script)
        {
            var control = new ScriptHistoryControl();
            control.Dock = DockStyle.Fill;
            foreach (DispatchMessageScript version in DispatchMessageTypeAdapter.GetScriptVersions(script.Id))
            {
                // An IsActive of 1 shows as "Production" and any other value as "Development". The
                // time uses a sortable 24-hour format such as 2020-01-31 14:05:00.
                var item = new ListViewItem(new[] { version.Version.ToString(), version.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    version.IsActive == 1 ? "Production" : "Development" });
                // The selection handler reads the script text back from this Tag.
                item.Tag = version;
                control.listViewVersions.Items.Add(item);
            }
            // The newest version is shown first.
            if (control.listViewVersions.Items.Count > 0)
            {
                control.listViewVersions.Items[0].Selected = true;
                // The text is set directly here instead of relying on the selection event.
                control.syntaxEditorScript.Document.Text = ((DispatchMessageScript)control.listViewVersions.Items[0].Tag).Script;
            }
            return control;
        }

        private void listViewVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ListView also raises this event when the old item is deselected and nothing is
            // selected yet; the current text is then kept.
            if (listViewVersions.SelectedItems.Count == 0) return;
            syntaxEditorScript.Document.Text = ((DispatchMessageScript)listViewVersions.SelectedItems[0].Tag).Script;
        }
    }
}
