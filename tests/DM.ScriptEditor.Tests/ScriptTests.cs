/*
 * Exercises script and package operations in the IDE. Each test seeds the project's database
 * through Editor and the data adapters, starts the form, queues answers for dialogs and
 * confirmations in the order they appear, then triggers the form's handlers or its controls'
 * protected On-methods by reflection. Results are checked both in the database, through the
 * adapters, and in the form's tree, tabs, combos and Model. The helpers at the end type, click and
 * raise events the way user input does, so that focus and validation behave as they would for a
 * user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using Newtonsoft.Json;
using RENRITIA.ScriptEditor;
using Xunit;

namespace DM.ScriptEditor.Tests
{
    /// <summary>New Script, Open, Properties, Delete, Rename/Drag and Reload, driven through the IDE form's own handlers.</summary>
    public class ScriptTests
    {
        [Fact]
        public void NewScriptAddsAndDeletesPackagesSchedulesAndOpensTheTemplate()
        {
            using (var ed = new Editor())
            {
                ed.Start();
                // Answers the properties dialog. Its package and schedule buttons open further
                // dialogs, so those clicks are posted to run after this answer returns.
                ed.Answer(f =>
                {
                    TypeIn(f, "tbScriptName", "Shipping");
                    TypeIn(f, "tbDescription", "ships");
                    Editor.Field<ComboBox>(f, "comboBoxMessageType").SelectedItem = "Task";
                    // Posted like Later's action, but the answer returns true, since no later
                    // handler is meant for this dialog itself.
                    f.BeginInvoke((Action)(() =>
                    {
                        // Each Add opens a name popup, answered in turn by Popup("Temp") and
                        // Popup("Shipping"). The delete between them is confirmed by the queued
                        // Yes.
                        Editor.Field<Button>(f, "btnAddButton").PerformClick();   // "Temp", then removed by "-"
                        Editor.Field<Button>(f, "btnDelButton").PerformClick();
                        Editor.Field<Button>(f, "btnAddButton").PerformClick();   // "Shipping"
                        Editor.Field<Button>(f, "buttonEditSchedule").PerformClick();
                        Editor.Field<RadioButton>(f, "rbExecuteAt").Checked = true;
                        // 14:30 is 14.5 hours, and 14.5 × 3600 gives the 52200 seconds checked
                        // below.
                        Editor.Field<DateTimePicker>(f, "dtPickerTimeOfDay").Value = DateTime.Today.AddHours(14.5);
                        Editor.Field<Button>(f, "buttonHide").PerformClick();
                        Ok(f);
                    }));
                    return true;
                });
                ed.Answer(Popup("Temp"));
                ed.AnswerMessage("Yes");
                ed.Answer(Popup("Shipping"));
                ed.Run("toolStripButtonNewScript_Click");

                // Only Shipping remains, because Temp was deleted again in the same dialog.
                Assert.Equal(new[] { "Shipping" }, DispatchMessageAdapter.GetPackages().Select(p => p.Name));
                DispatchMessageType saved = DispatchMessageTypeAdapter.Get("Shipping");
                Assert.Equal("Task", saved.MessageType);
                Assert.Equal(DispatchMessageAdapter.GetPackages()[0].Id, saved.PackageId);
                var props = JsonConvert.DeserializeObject<TaskScriptProperties>(saved.Configuration);
                // Choosing Execute At in the schedule must store an interval-only task.
                Assert.True(props.RunTaskAtIntervalOnly);
                Assert.Equal(52200, props.IntervalInSeconds);
                Assert.Equal(new[] { "Shipping" }, Tabs(ed));
                // The new script opens in a tab with the task template text, which names the
                // script.
                Assert.Equal("//New task script: Shipping", Text(ed, "Shipping"));
                // The tree selects the new script under its package node.
                Assert.Equal("Shipping", Tree(ed).SelectedNode.Parent.Text);
            }
        }

        [Fact]
        public void ScriptsOpenFromTheTreeAndTheComboFilteredByPackage()
        {
            using (var ed = new Editor())
            {
                // Created before Start, so the tree built at start-up already shows the Billing
                // package.
                Package billing = DispatchMessageAdapter.CreatePackage("Billing");
                Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;", packageId: billing.Id);
                Editor.AddScript("Nightly", MessageTypeEnum.Task, "ctx.Log(\"x\")", ScriptLanguageEnum.VB);
                ed.Start();

                // Sum is the only script in Billing, so it is that node's first child.
                TreeNode sum = Tree(ed).Nodes.Cast<TreeNode>().Single(n => n.Text == "Billing").Nodes[0];
                // A single left click at point 0,0, raised through the tree's protected handler as
                // the control itself would raise it.
                Raise(Tree(ed), "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(sum, MouseButtons.Left, 1, 0, 0));
                Assert.Equal("return 1;", Text(ed, "Sum"));

                ComboBoxItem packages = ed.Field<ComboBoxItem>("cmbPackageList"), scripts = ed.Field<ComboBoxItem>("cmbScriptList");
                // Billing is the only Package item in the combo. Filtering on it leaves only Sum
                // in the script list.
                packages.SelectedItem = packages.Items.OfType<Package>().Single();
                Assert.Equal(new[] { "Sum" }, scripts.Items.Cast<DispatchMessageType>().Select(s => s.Name));
                packages.SelectedIndex = 0;   // ">>> Show All Scripts"
                scripts.SelectedItem = scripts.Items.Cast<DispatchMessageType>().Single(s => s.Name == "Nightly");
                // Opening a second script keeps the first tab, and the tabs appear in the order
                // the scripts were opened.
                Assert.Equal(new[] { "Sum", "Nightly" }, Tabs(ed));
                Assert.Equal("ctx.Log(\"x\")", Text(ed, "Nightly"));
                // Choosing a script from the combo also selects its node in the tree.
                Assert.Equal("Nightly", Tree(ed).SelectedNode.Text);
            }
        }

        [Fact]
        public void PropertiesRenameUpdatesTabAndTreeAndReloadsOnTheServiceOnlyWhenChecked()
        {
            var requests = new List<string>();
            var listener = new HttpListener();
            // The listener stands in for the service that AilNode points to. Every request path it
            // receives is recorded.
            int port = FreePort();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            AsyncCallback serve = null;
            // Each callback ends the current request, records its path, closes the response and
            // waits for the next one. EndGetContext throws once the listener is closed, which ends
            // the loop.
            serve = ar =>
            {
                try
                {
                    HttpListenerContext c = listener.EndGetContext(ar);
                    // The callback runs on a pool thread while the test thread reads the list.
                    lock (requests) requests.Add(c.Request.Url.PathAndQuery);
                    c.Response.Close();
                    listener.BeginGetContext(serve, null);
                }
                catch (Exception) { }   // the listener was closed
            };
            listener.BeginGetContext(serve, null);
            try
            {
                using (var ed = new Editor())
                {
                    // Pointed at the listener and applied again, so the service reload goes to
                    // this test's port.
                    ed.Project.Connection.AilNode = "http://127.0.0.1:" + port;
                    Program.ApplyProjectSettings(ed.Project);
                    Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;");
                    ed.Start();
                    ComboBoxItem scripts = ed.Field<ComboBoxItem>("cmbScriptList");
                    // Opens Sum, so that Properties acts on it.
                    scripts.SelectedItem = scripts.Items[0];

                    ed.Answer(Properties("Doubler", true));
                    ed.Run("toolStripButtonEditProperties_Click");
                    Assert.Equal(new[] { "Doubler" }, Tabs(ed));
                    Assert.Equal("Doubler", Tree(ed).Nodes[0].Nodes[0].Text);
                    Assert.NotNull(DispatchMessageTypeAdapter.Get("Doubler"));
                    // The reload request names the script by its old name, Sum, and not by the new
                    // one.
                    Assert.Equal(new[] { "/reloadscript?name=Sum" }, requests);

                    // Update Service is unchecked this time, so the rename must not send a second
                    // request.
                    ed.Answer(Properties("Tripler", false));
                    ed.Run("toolStripButtonEditProperties_Click");
                    Assert.Equal(new[] { "Tripler" }, Tabs(ed));
                    Assert.Single(requests);
                }
            }
            finally
            {
                // Closing the listener makes the pending callback throw, which stops it.
                listener.Close();
            }
        }

        [Fact]
        public void DeleteScriptFromTheMenuAndScriptOrPackageWithTheDeleteKey()
        {
            using (var ed = new Editor())
            {
                Package orders = DispatchMessageAdapter.CreatePackage("Orders");
                Editor.AddScript("OnOrder", MessageTypeEnum.Event, "ctx.Log(ctx.Data);", packageId: orders.Id);
                Editor.AddScript("OnRefund", MessageTypeEnum.Event, "ctx.Log(ctx.Data);", packageId: orders.Id);
                Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;");
                ed.Start();

                ComboBoxItem scripts = ed.Field<ComboBoxItem>("cmbScriptList");
                scripts.SelectedItem = scripts.Items.Cast<DispatchMessageType>().Single(s => s.Name == "Sum");
                // The menu delete asks twice, and these answers become Messages[0] and [1].
                ed.AnswerMessage("Yes");
                ed.AnswerMessage("Yes");
                ed.Run("toolStripButtonDeleteScript_Click");
                Assert.Null(DispatchMessageTypeAdapter.Get("Sum"));
                // The deleted script is no longer the model's current script.
                Assert.Null(ed.Form.Model.CurrentMessageType);

                // The script deletion by key adds Messages[2] and [3].
                DeleteKey(ed, Tree(ed).Nodes.Cast<TreeNode>().Single(n => n.Text == "Orders").Nodes[0], 2);
                Assert.Null(DispatchMessageTypeAdapter.Get("OnOrder"));
                // The package deletion adds Messages[4] and [5], and its first question is the one
                // checked below.
                DeleteKey(ed, Tree(ed).Nodes.Cast<TreeNode>().Single(n => n.Text == "Orders"), 2);
                Assert.Empty(DispatchMessageAdapter.GetPackages());
                // Each tree node is listed as "package/script". OnRefund survives, moved to the
                // unassigned group.
                Assert.Equal(new[] { "<<Not Assigned>>/OnRefund" }, Tree(ed).Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>().Select(n => p.Text + "/" + n.Text)));
                Assert.Contains("Once deleted, the script cannot be recovered", ed.Messages[0]);
                Assert.Contains("All scripts assigned will be moved to 'Not Assigned'", ed.Messages[4]);
            }
        }

        [Fact]
        public void TreeLabelEditsRenameScriptAndPackageAndDroppingAScriptOnAPackageMovesIt()
        {
            using (var ed = new Editor())
            {
                Package billing = DispatchMessageAdapter.CreatePackage("Billing");
                long sumId = Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;", packageId: billing.Id).Id;
                Editor.AddScript("Nightly", MessageTypeEnum.Task, "ctx.Log(\"x\")", ScriptLanguageEnum.VB);
                ed.Start();
                TreeView tree = Tree(ed);
                // Nightly has no package and is taken as the first child of the first top-level
                // node.
                TreeNode package = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Billing"), nightly = tree.Nodes[0].Nodes[0];

                // Label edits are raised on the script node and then on the package node, as the
                // tree raises them after an in-place rename.
                Raise(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(package.Nodes[0], "Doubler"));
                Raise(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(package, "Sales"));
                // The renamed script keeps its Id, so the rename updated the existing row.
                Assert.Equal(sumId, DispatchMessageTypeAdapter.Get("Doubler").Id);
                Assert.Equal("Sales", DispatchMessageAdapter.GetPackages().Single().Name);

                Rectangle target = package.Bounds;
                // The drop point lies 2 pixels inside the package node's left edge at half its
                // height. It is converted to screen coordinates, the form DragEventArgs carries.
                Point screen = tree.PointToScreen(new Point(target.X + 2, target.Y + target.Height / 2));
                // Text dragged in from another application holds no tree node and moves nothing.
                Raise(tree, "OnDragDrop", new DragEventArgs(new DataObject("text"), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                // This time the dragged data is the tree node itself.
                Raise(tree, "OnDragDrop", new DragEventArgs(new DataObject(nightly), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(billing.Id, DispatchMessageTypeAdapter.Get("Nightly").PackageId);
                // The same node object now hangs under the package, so the tree was updated in
                // place.
                Assert.Same(package, nightly.Parent);
            }
        }

        [Fact]
        public void ReloadFromToolbarAndScriptMenuShowsScriptsAddedMeanwhile()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;");
                ed.Start();
                ComboBoxItem scripts = ed.Field<ComboBoxItem>("cmbScriptList");
                scripts.SelectedItem = scripts.Items[0];

                Editor.AddScript("Later", MessageTypeEnum.Event, "ctx.Log(\"later\");");
                // The reload asks once, and Yes lets it go ahead.
                ed.AnswerMessage("Yes");
                ClickItem(ed, "buttonItemReloadScripts");
                // Sorted before comparing, since only which names are listed matters here.
                Assert.Equal(new[] { "Later", "Sum" }, scripts.Items.Cast<DispatchMessageType>().Select(s => s.Name).OrderBy(n => n));
                // The open script is reopened from the reloaded list.
                Assert.Equal(new[] { "Sum" }, Tabs(ed));
                // The open tab's key is the very object in the reloaded list, not the one from
                // before the reload.
                Assert.Same(ed.Form.Model.DevelopmentScripts.Single(s => s.Name == "Sum"), ed.Form.Model.ActiveDocuments.Keys.Single());

                Editor.AddScript("Latest", MessageTypeEnum.Task, "ctx.Log(\"latest\")", ScriptLanguageEnum.VB);
                // This reload path asks twice, first about unsaved changes and then about
                // reloading, as the Messages check at the end shows.
                ed.AnswerMessage("Yes");
                ed.AnswerMessage("Yes");
                ClickItem(ed, "buttonItemReloadScript");
                Assert.Contains("Latest", Tree(ed).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                const string reload = "About to reload scripts from database. Any unsaved work will be lost. Continue ?";
                // All confirmations of the test are listed in the order they were shown.
                Assert.Equal(new[] { reload, "Unsaved changes will be lost.  Continue?", reload }, ed.Messages);
            }
        }

        [Fact]
        public void PropertyDialogKeepsItselfOpenForEachMistakeAndClosesWhenValid()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;");
                var errors = new List<string>();
                // Each pair is a name and a description. They are, in order: no description, no
                // name, a space in the name, a leading digit, and the name of an existing script.
                foreach (var entry in new[] { new[] { "Shipping", "" }, new[] { "", "d" }, new[] { "My Script", "d" }, new[] { "1abc", "d" }, new[] { "Sum", "d" } })
                {
                    // Each answer returns false, so the same dialog stays available to the next
                    // queued answer.
                    ed.Answer(f =>
                    {
                        var provider = Editor.Field<ErrorProvider>(f, "errorProviderManager");
                        // Cleared first, so each entry records only its own errors.
                        provider.Clear();
                        TypeIn(f, "tbScriptName", entry[0]);
                        TypeIn(f, "tbDescription", entry[1]);
                        Ok(f);
                        // Recorded as "name error|description error". An empty side means that
                        // field raised no error.
                        errors.Add(provider.GetError(Editor.Field<TextBox>(f, "tbScriptName")) + "|" + provider.GetError(Editor.Field<TextBox>(f, "tbDescription")));
                        return false;
                    });
                }
                // The last answer gives a valid name and closes the dialog.
                ed.Answer(Properties("Shipping", true));
                // A script object that was never saved, so no stored name counts as its own.
                var script = new DispatchMessageType { MessageType = "Event" };

                // Show returns true once the dialog closes with valid input.
                Assert.True(FormScriptPropertyView.Show(script));
                const string invalid = "Not a valid name.  Hint: Start your variable with a letter and use letters or numbers afterwards.|";
                Assert.Equal(new[] { "|Field is required", invalid, invalid, invalid, "Script name already defined.|" }, errors);
                Assert.Equal("Shipping", script.Name);

                // An existing script keeps its own name but may not take another's.
                Editor.AddScript("Other", MessageTypeEnum.Endpoint, "return 2;");
                ed.Answer(f =>
                {
                    TypeIn(f, "tbScriptName", "Other");
                    Ok(f);
                    errors.Add(Editor.Field<ErrorProvider>(f, "errorProviderManager").GetError(Editor.Field<TextBox>(f, "tbScriptName")));
                    return false;
                });
                ed.Answer(Properties("Sum", false));
                DispatchMessageType sum = DispatchMessageTypeAdapter.Get("Sum");
                Assert.True(FormScriptPropertyView.Show(sum));
                Assert.Equal("Script name already defined.", errors.Last());
                // The refused name Other was not kept, and Sum is still accepted as the script's
                // own name.
                Assert.Equal("Sum", sum.Name);
            }
        }

        /// <summary>
        /// Calls a control's protected On-method by reflection. The method is looked up on the
        /// control's runtime type.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static TreeView Tree(Editor ed)
        {
            // The first TreeView found in a depth-first walk of the form's controls.
            return Editor.All(ed.Form).OfType<TreeView>().First();
        }

        private static IEnumerable<string> Tabs(Editor ed)
        {
            // The tab titles, in the order of the model's active documents.
            return ed.Form.Model.ActiveDocuments.Values.Select(d => d.Text);
        }

        private static string Text(Editor ed, string script)
        {
            // The current text of the editor control in the document of the named script. Single
            // throws unless exactly one such document is open.
            return ((ScriptEditorControl)ed.Form.Model.ActiveDocuments.Single(d => d.Key.Name == script).Value.Control).GetCurrentScript();
        }

        /// <summary>Types into a field of the dialog: focused first, so leaving it validates the binding as for a user.</summary>
        private static void TypeIn(Form f, string field, string text)
        {
            TextBox box = Editor.Field<TextBox>(f, field);
            box.Focus();
            box.Text = text;
        }

        /// <summary>Clicks OK as the mouse does: the button takes the focus first.</summary>
        private static bool Ok(Form f)
        {
            Editor.Field<Button>(f, "buttonOK").Focus();
            return Editor.Click(f, "OK");
        }

        /// <summary>
        /// Answers a name popup by typing the name and pressing Enter through its protected key
        /// handler. It returns true so the popup is never answered a second time.
        /// </summary>
        private static Func<Form, bool> Popup(string name)
        {
            return f =>
            {
                TextBox box = Editor.Field<TextBox>(f, "textBoxText");
                box.Text = name;
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                return true;
            };
        }

        /// <summary>
        /// Fills in name and description with the same text, sets Update Service and clicks OK.
        /// That OK closes the dialog only when the input is valid.
        /// </summary>
        private static Func<Form, bool> Properties(string name, bool updateService)
        {
            return f =>
            {
                TypeIn(f, "tbScriptName", name);
                TypeIn(f, "tbDescription", name);
                Editor.Field<CheckBox>(f, "checkBoxUpdateService").Checked = updateService;
                return Ok(f);
            };
        }

        /// <summary>Selects the node and presses Delete in the tree, answering each confirmation with Yes.</summary>
        private static void DeleteKey(Editor ed, TreeNode node, int confirmations)
        {
            // Queued before the key press, because the confirmations open during the handler call
            // below.
            for (int i = 0; i < confirmations; i++) ed.AnswerMessage("Yes");
            // The selected node is the one Delete acts on.
            node.TreeView.SelectedNode = node;
            Raise(node.TreeView, "OnKeyDown", new KeyEventArgs(Keys.Delete));
        }

        /// <summary>Clicks a toolbar button or menu entry as the user does: through the item's view.</summary>
        private static void ClickItem(Editor ed, string item)
        {
            // The private ToolItem field, declared on BaseItem, holds the item's ToolStripItem
            // view, whose click runs the item's own handler.
            var view = (ToolStripItem)typeof(BaseItem).GetField("ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ed.Field<ButtonItem>(item));
            view.PerformClick();
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and released for the
            // HTTP listener.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
