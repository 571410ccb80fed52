/*
 * The caller fills Model's two lists, then shows the form. OnLoad writes each list's count into
 * its label and copies the entries into the matching list box. The copy happens once, so later
 * changes to the lists don't appear. OK is both the accept and the cancel button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Lists the assembly references that failed to load and those that loaded.
    /// </summary>
    public partial class FormDLLInfo : Form
    {
        public class DataModel
        {
            /// <summary>
            /// Both lists start empty, so a model that is never filled shows counts of zero.
            /// </summary>
            public DataModel()
            {
                BadDLLs = new List<string>();
                GoodDLLs = new List<string>();
            }

            public List<string> BadDLLs { get; set; }
            public List<string> GoodDLLs { get; set; }
        }

        public FormDLLInfo()
        {
            InitializeComponent();
            Model = new DataModel();
        }

        public DataModel Model { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            labelBad.Text = string.Format("Assembly references that failed to load ({0})", Model.BadDLLs.Count);
            labelGood.Text = string.Format("Assembly references loaded ({0})", Model.GoodDLLs.Count);
            listBoxBad.Items.AddRange(Model.BadDLLs.ToArray());
            listBoxGood.Items.AddRange(Model.GoodDLLs.ToArray());
        }
    }
}
