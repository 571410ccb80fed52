/*
 * Tests drive publishing, reverting to production, export and import between two projects,
 * find/replace, goto line, and closing tabs with unsaved edits. Each test seeds scripts before
 * Start, registers dialog answers before the Run that shows the dialogs, and checks ed.Messages,
 * the form and the database adapters afterwards. Dialogs that stay open across several clicks
 * queue those clicks with BeginInvoke, so they run inside the modal dialog's message loop. The
 * export test writes a real file that a second Editor imports, and a finally block deletes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using Newtonsoft.Json;
using RENRITIA.ScriptEditor;
using Xunit;

namespace DM.ScriptEditor.Tests
{
    /// <summary>Publish, Revert, Export, Import, Find/Replace, Goto Line and closing a tab with unsaved work.</summary>
    public class DeployEditTests
    {
        /// <summary>
        /// Used for scripts whose message type does not matter to the test.
        /// </summary>
        private const MessageTypeEnum Event = MessageTypeEnum.Event;
        /// <summary>
        /// The reload confirmation that revert and import raise after changing the database.
        /// </summary>
        private const string Reload = "About to reload scripts from database. Any unsaved work will be lost. Continue ?";

        [Fact]
        public void PublishAsksThenMakesTheScriptProductionAndRefusesOneThatDoesNotCompile()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;");
                Editor.AddScript("Broken", Event, "ctx.Log(\"b\");");
                ed.Start();
                ed.Open("Sum");
                // Cancelling the publish dialog must leave no script running.
                ed.Answer(f => Editor.Click(f, "Cancel"));
                ed.Run("toolStripButtonMakeProduction_Click");
                Assert.Empty(DispatchMessageTypeAdapter.GetRunningScripts());

                string asked = null;
                ed.Answer(f =>
                {
                    asked = Editor.All(f).OfType<Label>().Single(l => l.Name == "labelScript").Text;
                    return Editor.Click(f, "Publish");
                });
                ed.Run("toolStripButtonMakeProduction_Click");
                // The dialog names the script and its version, separated by four spaces.
                Assert.Equal("Script: Sum    Version: 1", asked);
                Assert.Equal("Sum", DispatchMessageTypeAdapter.GetRunningScripts().Single().Name);
                Assert.Equal("Production", ed.Field<LabelItem>("toolStripLabelState").Text);

                // The editor's text is compiled: an unsaved mistake is enough to refuse.
                ed.Open("Broken").syntaxEditorScript.Text = "ctx.Nothing();";
                var shown = new List<string>();
                // Records every form shown with its type and message, then cancels it. This
                // catches a publish dialog appearing where none is expected.
                ed.Answer(f =>
                {
                    shown.Add(f.GetType().Name + ": " + Editor.MessageText(f));
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                });
                ed.Run("toolStripButtonMakeProduction_Click");
                // Only the compile error box appears, and no publish dialog is offered.
                Assert.Equal(new[] { "MessageBoxForm: Script cannot be compiled" }, shown);
                // Sum, published above, stays the only running script.
                Assert.Single(DispatchMessageTypeAdapter.GetRunningScripts());
            }
        }

        [Fact]
        public void RevertShowsTheProductionTextKeepsARecoveryFileAndGivesItToTheDevelopmentVersion()
        {
            using (var ed = new Editor())
            {
                long id = Editor.AddScript("Live", MessageTypeEnum.Task, "ctx.Log(\"v1\")", ScriptLanguageEnum.VB, publish: true).Id;
                // Version 1 is production and version 2 is development, which is what revert
                // replaces.
                DispatchMessageTypeAdapter.SaveNewScriptVersion(new DispatchMessageScript { DispatchMessageTypeId = id, Version = 2, Script = "ctx.Log(\"v2\")", CreateTime = DateTime.UtcNow });
                string recovery = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recovery", "Live.code");
                // Removing a leftover file first means the read below proves this revert wrote it.
                if (File.Exists(recovery)) File.Delete(recovery);
                ed.Start();
                ed.Open("Live");

                string shown = null;
                // The revert dialog shows the production text. Its button is queued so that the
                // click runs once the dialog is up.
                ed.Answer(f =>
                {
                    shown = Editor.All(f).OfType<SyntaxEditor>().Single().Text;
                    f.BeginInvoke((Action)(() => Editor.Click(f, "Revert To Production")));
                    return true;
                });
                // The two Yes answers cover "Are you sure?" and then the reload prompt, in that
                // order.
                ed.AnswerMessage("Yes");
                ed.AnswerMessage("Yes");
                ed.Run("toolStripButtonRevert_Click");

                Assert.Equal("ctx.Log(\"v1\")", shown);
                // The recovery file keeps the development text that revert replaced.
                Assert.Equal("ctx.Log(\"v2\")", File.ReadAllText(recovery));
                DispatchMessageType live = DispatchMessageTypeAdapter.Get("Live");
                // The development version keeps its number 2 and stays inactive, but now holds the
                // production text.
                Assert.Equal("2 0 ctx.Log(\"v1\")", live.Version + " " + live.IsActive + " " + live.Script);
                Assert.Equal(new[] { "Are you sure?", Reload }, ed.Messages);
            }
        }

        [Fact]
        public void RevertWithoutAProductionVersionSaysSoAndChangesNothing()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Draft", Event, "ctx.Log(\"a\");");
                ed.Start();
                ed.Open("Draft");
                ed.AnswerMessage("OK");
                ed.Run("toolStripButtonRevert_Click");
                // With no production version, the only outcome is this message. No recovery file
                // is written and the script text is unchanged.
                Assert.Equal(new[] { "Script has no active or running production script.  Nothing to revert." }, ed.Messages);
                Assert.False(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recovery", "Draft.code")));
                Assert.Equal("ctx.Log(\"a\");", DispatchMessageTypeAdapter.Get("Draft").Script);
            }
        }

        [Fact]
        public void ExportWritesTheChosenScriptsWithTheirPackagesAndImportAddsNewOnesAndVersionsChangedOnes()
        {
            // A unique name keeps runs from reusing an earlier export file.
            string name = "deploy-" + Guid.NewGuid().ToString("N") + ".pririvia";
            // The export dialog is expected to open in the Export folder under the base directory,
            // since FileName only types a bare name.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export", name);
            try
            {
                var lists = new List<string>();
                using (var ed = new Editor())
                {
                    // Unused belongs to no script and must not be exported.
                    Package orders = DispatchMessageAdapter.CreatePackage("Orders"), billing = DispatchMessageAdapter.CreatePackage("Billing");
                    DispatchMessageAdapter.CreatePackage("Unused");
                    Editor.AddScript("OnOrder", Event, "ctx.Log(ctx.Data);", packageId: orders.Id);
                    Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 1;", publish: true, packageId: billing.Id);
                    Editor.AddScript("Nightly", MessageTypeEnum.Task, "ctx.Log(\"n\")", ScriptLanguageEnum.VB);
                    Editor.AddScript("Skipped", Event, "ctx.Log(\"s\");");
                    ed.Start();
                    ed.Answer(f =>
                    {
                        CheckedListBox list = Editor.All(f).OfType<CheckedListBox>().Single();
                        // The radio buttons are taken in reverse order, so the production set is
                        // checked before the development set. The checked list is recorded after
                        // each.
                        foreach (RadioButton set in Editor.All(f).OfType<RadioButton>().Reverse())
                        {
                            set.Checked = true;   // production, then development
                            lists.Add(string.Join(",", list.CheckedItems.Cast<DispatchMessageType>().Select(s => s.Name)));
                        }
                        // Unchecks Skipped, leaving three of the four scripts to export.
                        list.SetItemChecked(list.Items.Cast<DispatchMessageType>().ToList().FindIndex(s => s.Name == "Skipped"), false);
                        f.BeginInvoke((Action)(() => Editor.Click(f, "Export...")));
                        return true;
                    });
                    ed.Answer(FileName(name, "Save"));
                    ed.AnswerMessage("OK");
                    ed.Run("buttonItemExport_Click");
                    Assert.Equal(new[] { "3 script(s) exported to " + file }, ed.Messages);
                }
                // Production checks only Sum, the one published script. Development checks all
                // four, sorted by name.
                Assert.Equal(new[] { "Sum", "Nightly,OnOrder,Skipped,Sum" }, lists);
                var cfg = JsonConvert.DeserializeObject<ExportFileConfiguration>(File.ReadAllText(file));
                // The file holds the three chosen scripts and only the packages they use. Nightly
                // has none, and Unused is left out.
                Assert.Equal("Nightly,OnOrder,Sum|Billing,Orders", string.Join(",", cfg.MessageTypes.Select(s => s.Name)) + "|" + string.Join(",", cfg.Packages.Select(p => p.Name)));

                // Into another project: Billing is there (with another id), Sum differs, Nightly is the same.
                using (var ed = new Editor())
                {
                    // Billing already exists in the second project, possibly with a different id.
                    Package billing = DispatchMessageAdapter.CreatePackage("Billing");
                    long sum = Editor.AddScript("Sum", MessageTypeEnum.Endpoint, "return 2;").Id;
                    long nightly = Editor.AddScript("Nightly", MessageTypeEnum.Task, "ctx.Log(\"n\")", ScriptLanguageEnum.VB).Id;
                    ed.Start();
                    var tree = new List<string>();
                    ed.Answer(f =>
                    {
                        f.BeginInvoke((Action)(() =>
                        {
                            Editor.Click(f, "Select Import File");
                            // Records the import tree with check marks after the file loads and
                            // before importing.
                            tree.AddRange(Nodes(f, true));
                            Editor.Click(f, "Import Scripts");
                        }));
                        return true;
                    });
                    ed.Answer(FileName(name, "Open"));
                    ed.AnswerMessage("Yes");
                    ed.Run("buttonItemImport_Click");

                    // Unchanged Nightly comes unchecked under "_Unassigned". The new OnOrder and
                    // the changed Sum come checked.
                    Assert.Equal(new[] { "_Unassigned/Nightly -", "Orders/OnOrder +", "Billing/Sum +" }, tree);
                    Dictionary<string, long> packages = DispatchMessageAdapter.GetPackages().ToDictionary(p => p.Name, p => p.Id);
                    Assert.Equal(new[] { "Billing", "Orders" }, packages.Keys.OrderBy(k => k));
                    DispatchMessageType onOrder = DispatchMessageTypeAdapter.Get("OnOrder");
                    // Importing OnOrder creates its Orders package and assigns the new package's
                    // id.
                    Assert.Equal("ctx.Log(ctx.Data); " + packages["Orders"], onOrder.Script + " " + onOrder.PackageId);
                    // Sum keeps the existing Billing package, matched by name rather than by the
                    // exported id.
                    Assert.Equal(billing.Id, DispatchMessageTypeAdapter.Get("Sum").PackageId);
                    // The changed Sum gets version 2 with the imported text, listed newest first.
                    Assert.Equal(new[] { "2 return 1;", "1 return 2;" }, DispatchMessageTypeAdapter.GetScriptVersions(sum).Select(v => v.Version + " " + v.Script));
                    // The identical Nightly gains no version.
                    Assert.Single(DispatchMessageTypeAdapter.GetScriptVersions(nightly));
                    Assert.Null(DispatchMessageTypeAdapter.Get("Skipped"));
                    // The browser is refreshed to show the newly imported script.
                    Assert.Contains("Orders/OnOrder", Nodes(ed.Form));
                    Assert.Equal(new[] { Reload }, ed.Messages);
                }
            }
            finally
            {
                // The export file is deleted even when an assertion fails.
                if (File.Exists(file)) File.Delete(file);
            }
        }

        [Fact]
        public void FindReplaceFollowsTheShownScriptAndGotoLineRefusesALinePastTheEnd()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("A", Event, "ctx.Log(ctx.Data);\nctx.Log(\"x\");");
                Editor.AddScript("B", Event, "ctx.Log(ctx.Data);");
                ed.Start();
                // The existing comment covers both calls. Neither may fail with no document open.
                ed.Run("buttonItemFind_Click");   // nothing open: neither opens
                ed.Run("buttonItemGotoLine_Click");
                ScriptEditorControl a = ed.Open("A");
                ed.Run("buttonItemFind_Click");
                // Find/replace is modeless, so it is found among the open forms rather than
                // through Answer.
                FindReplaceForm find = Application.OpenForms.OfType<FindReplaceForm>().Single();
                TextBox[] boxes = Editor.All(find).OfType<TextBox>().ToArray();
                // The first box is the search text and the second is the replacement, in the order
                // that All returns them.
                boxes[0].Text = "ctx.Data";
                boxes[1].Text = "ctx.User";
                Editor.Click(find, "Replace All");
                Assert.Equal("ctx.Log(ctx.User);\nctx.Log(\"x\");", a.syntaxEditorScript.Text);

                ScriptEditorControl b = ed.Open("B");
                // The same find window now acts on B, because B is the script shown.
                Editor.Click(find, "Replace All");
                Assert.Equal("ctx.Log(ctx.User);", b.syntaxEditorScript.Text);
                find.Close();

                ed.Open("A");
                ed.Answer(f =>
                {
                    TextBox line = Editor.All(f).OfType<TextBox>().Single();
                    // A has two lines, so 3 is rejected with a message box. Then 2 is accepted,
                    // and both clicks are queued inside the open dialog.
                    line.Text = "3";
                    f.BeginInvoke((Action)(() =>
                    {
                        Editor.Click(f, "OK");
                        line.Text = "2";
                        Editor.Click(f, "OK");
                    }));
                    return true;
                });
                ed.AnswerMessage("OK");
                ed.Run("buttonItemGotoLine_Click");
                Assert.Equal(new[] { "Enter a line number from 1 to 2." }, ed.Messages);
                Assert.Equal("ctx.Log(\"x\");", Editor.All(a.syntaxEditorScript).OfType<TextBox>().Single(t => !t.ReadOnly).SelectedText);
            }
        }

        [Fact]
        public void ClosingADirtyTabAsksCancelKeepsItSaveSavesAndDiscardDropsTheEdit()
        {
            using (var ed = new Editor())
            {
                string[] names = { "A", "B", "C" };
                foreach (string n in names) Editor.AddScript(n, Event, "ctx.Log(\"" + n + "\");");
                ed.Start();
                // All three tabs get unsaved edits. C, opened last, is the selected tab.
                foreach (string n in names) ed.Open(n).syntaxEditorScript.Text = "ctx.Log(\"" + n + "2\");";

                Assert.Equal("C", CloseTab(ed, "Cancel - Keep Window Open"));
                // Cancel keeps C's tab open and still marked as dirty.
                Assert.Contains("C*", ed.Form.Model.ActiveDocuments.Values.Select(d => d.Text));
                Assert.Equal("C", CloseTab(ed, "Save"));
                // The tab shown next is the active script, so its Save saves that one.
                string saved = CloseTab(ed, "Save"), dropped = CloseTab(ed, "Discard - Changes");
                Assert.Empty(ed.Form.Model.ActiveDocuments);
                Assert.Equal(new[] { "ctx.Log(\"C2\");", "ctx.Log(\"" + saved + "2\");", "ctx.Log(\"" + dropped + "\");" },
                    new[] { "C", saved, dropped }.Select(n => DispatchMessageTypeAdapter.Get(n).Script));
                // The discarded script's text in the model falls back to the stored text, not the
                // edit.
                Assert.Equal("ctx.Log(\"" + dropped + "\");", ed.Form.Model.DevelopmentScripts.Single(s => s.Name == dropped).Script);
                // Closing tabs through the unsaved-work dialog raises no further message boxes.
                Assert.Empty(ed.Messages);

                // A tab closed by middle click while another is shown saves its own script.
                ed.Open("A").syntaxEditorScript.Text = "ctx.Log(\"A3\");";
                ed.Open("B").syntaxEditorScript.Text = "ctx.Log(\"B3\");";
                TabControl tabs = DocumentBar(ed).Controls.OfType<TabControl>().Single();
                // The first tab belongs to A while B is the shown document.
                Rectangle first = tabs.GetTabRect(0);
                ed.Answer(f => Editor.Click(f, "Save"));
                // OnMouseUp is protected, so reflection raises a middle click at the centre of A's
                // tab.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Middle, 1, first.X + first.Width / 2, first.Y + first.Height / 2, 0) });
                Assert.Equal("ctx.Log(\"A3\");", DispatchMessageTypeAdapter.Get("A").Script);
                // B's edit stays unsaved, and B's tab remains open with its "*".
                Assert.NotEqual("ctx.Log(\"B3\");", DispatchMessageTypeAdapter.Get("B").Script);
                Assert.Equal(new[] { "B*" }, ed.Form.Model.ActiveDocuments.Values.Select(d => d.Text));
                Assert.Equal("B", ed.Form.Model.CurrentMessageType.Name);
            }
        }

        /// <summary>
        /// Lists each script node as "group/script". With checks set, " +" or " -" is added for the
        /// node's check state.
        /// </summary>
        private static IEnumerable<string> Nodes(Control root, bool checks = false)
        {
            return Editor.All(root).OfType<TreeView>().First().Nodes.Cast<TreeNode>()
                .SelectMany(p => p.Nodes.Cast<TreeNode>().Select(n => p.Text + "/" + n.Text + (checks ? (n.Checked ? " +" : " -") : "")));
        }

        /// <summary>Answers a file dialog with a file name in the folder it opens in.</summary>
        private static Func<Form, bool> FileName(string name, string button)
        {
            return f =>
            {
                // The file-name box is the single combo box whose text ends with ".pririvia". The
                // bare name is typed over it.
                Editor.All(f).OfType<ComboBox>().Single(c => c.Text.EndsWith(".pririvia")).Text = name;
                return Editor.Click(f, button);
            };
        }

        private static Bar DocumentBar(Editor ed)
        {
            // The document bar is the one Bar that holds a script editor among its dock items.
            return Editor.All(ed.Form).OfType<Bar>().Single(b => b.Items.OfType<DockContainerItem>().Any(i => i.Control is ScriptEditorControl));
        }

        /// <summary>Clicks the close box of the document bar's selected tab, answering the unsaved-work dialog; returns the tab's script.</summary>
        private static string CloseTab(Editor ed, string button)
        {
            Bar bar = DocumentBar(ed);
            // The name is read from the selected tab's Tag before closing, while the item still
            // exists.
            string name = ((DispatchMessageType)bar.SelectedDockContainerItem.Tag).Name;
            ed.Answer(f => Editor.Click(f, button));
            // OnClick is protected, so reflection clicks the bar's single Label, its close box.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar.Controls.OfType<Label>().Single(), new object[] { EventArgs.Empty });
            return name;
        }
    }
}
