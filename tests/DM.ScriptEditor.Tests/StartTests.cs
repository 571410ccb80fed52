/*
 * Checks that Start fills the script combo and the package tree from stored scripts and puts the
 * project name in the window title. The scripts are added before Start so that it has data to
 * load.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using Xunit;

namespace DM.ScriptEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheProjectsScriptsIntoComboAndBrowser()
        {
            using (var ed = new Editor())
            {
                Package package = DispatchMessageAdapter.CreatePackage("Orders");
                Editor.AddScript("OnOrder", MessageTypeEnum.Event, "ctx.Log(ctx.Data);", packageId: package.Id);
                // This script gets no package, so the tree should list it under the unassigned
                // node.
                Editor.AddScript("Nightly", MessageTypeEnum.Task, "ctx.Log(\"x\")", ScriptLanguageEnum.VB);
                ed.Start();

                // Names are sorted before comparing, so combo order does not matter.
                Assert.Equal(new[] { "Nightly", "OnOrder" }, ed.Field<ComboBoxItem>("cmbScriptList").Items.Cast<DispatchMessageType>().Select(s => s.Name).OrderBy(n => n));
                TreeView tree = Editor.All(ed.Form).OfType<TreeView>().First();
                // Order is compared as is, with each entry being a parent node's text, a slash,
                // then a child node's text.
                Assert.Equal(new[] { "<<Not Assigned>>/Nightly", "Orders/OnOrder" },
                    tree.Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>().Select(n => p.Text + "/" + n.Text)));
                Assert.Contains("Test Project", ed.Form.Text);
            }
        }
    }
}
