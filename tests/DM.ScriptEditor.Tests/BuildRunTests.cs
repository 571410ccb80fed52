/*
 * Tests drive the script editor form end to end. They cover saving, compiling one script or all of
 * them, running scripts on a worker thread, debug parameters, viewing the generated script,
 * version history, cancelling a run, and where compile errors are placed. Each test seeds scripts
 * with Editor.AddScript before Start, opens one, and invokes a handler by name through Run. Dialog
 * answers are registered before the Run that shows them. Results are then read back from the
 * form's controls, ed.Messages, the model and the database adapters. The static helpers at the end
 * wrap the reads that several tests repeat.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using DM.Library;
using DM.Library.DataAccess;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using Newtonsoft.Json;
using RENRITIA.ScriptEditor;
using Xunit;

namespace DM.ScriptEditor.Tests
{
    /// <summary>Edit and Save, Compile, Compile All, Execute, Script Parameters, View Script and History.</summary>
    public class BuildRunTests
    {
        /// <summary>
        /// Passed to AddScript when a script must be VB. The calls that leave the language out get
        /// C#-style bodies.
        /// </summary>
        private const ScriptLanguageEnum VB = ScriptLanguageEnum.VB;

        [Fact]
        public void SaveClearsTheDirtyMarkAndAPublishedScriptGetsANewVersion()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Draft", MessageTypeEnum.Event, "ctx.Log(\"a\");");
                long live = Editor.AddScript("Live", MessageTypeEnum.Task, "ctx.Log(\"v1\")", VB, publish: true).Id;
                Editor.AddScript("Pub", MessageTypeEnum.Event, "ctx.Log(\"p1\");", publish: true);
                ed.Start();
                // Runs the handler with no document open, so a save with nothing open must return
                // without failing.
                ed.Run("toolStripButtonSave_Click");   // nothing open: nothing to save
                // The state label is fetched once and read again after each save further down.
                LabelItem state = ed.Field<LabelItem>("toolStripLabelState");

                ed.Open("Draft").syntaxEditorScript.Text = "ctx.Log(\"b\");";
                // An unsaved edit shows as a "*" after the tab's script name.
                Assert.Equal("Draft*", Tab(ed));
                ed.Run("toolStripButtonSave_Click");
                Assert.Equal("Draft", Tab(ed));
                DispatchMessageType draft = DispatchMessageTypeAdapter.Get("Draft");
                // The draft was never published, so saving overwrites version 1 in place instead
                // of creating version 2.
                Assert.Equal("1 ctx.Log(\"b\");", draft.Version + " " + draft.Script);

                ScriptEditorControl doc = ed.Open("Live");
                Assert.Equal("Production", state.Text);
                doc.syntaxEditorScript.Text = "ctx.Log(\"v2\")";
                // Answering No to the new-version prompt leaves the edit unsaved and the tab still
                // marked. The next save, answered Yes, creates the version and switches the state
                // to Development.
                ed.AnswerMessage("No");
                ed.Run("toolStripButtonSave_Click");
                Assert.Equal("Live*", Tab(ed));
                ed.AnswerMessage("Yes");
                ed.Run("toolStripButtonSave_Click");
                Assert.Equal("Live", Tab(ed));
                Assert.Equal("Development", state.Text);
                // The prompt is shown once for each save attempt, so Distinct collapses the two to
                // one expected text.
                Assert.Equal(new[] { "About to create a new version of this script, continue?" }, ed.Messages.Distinct());

                // The new development version is then saved in place, without asking.
                doc.syntaxEditorScript.Text = "ctx.Log(\"v3\")";
                ed.Run("toolStripButtonSave_Click");
                // Versions come back newest first. Version 1 is still the active one, and version
                // 2 holds "v3" because the second edit overwrote it rather than making version 3.
                Assert.Equal(new[] { "2 0 ctx.Log(\"v3\")", "1 1 ctx.Log(\"v1\")" },
                    DispatchMessageTypeAdapter.GetScriptVersions(live).Select(v => v.Version + " " + v.IsActive + " " + v.Script));

                // A new version the database refuses leaves the edit unsaved.
                ed.Open("Pub").syntaxEditorScript.Text = "ctx.Log(\"p2\");";
                // Opens a raw connection to the project database so that a SQLite trigger can make
                // every insert into DispatchMessageScript abort with the text 'disk full'.
                using (DbConnection conn = DbHelper.GetConnection(ed.Project.Connection.GetConnectionString(), ed.Project.Connection.ConnectionType))
                {
                    conn.Open();
                    DbCommand command = conn.CreateCommand();
                    command.CommandText = "CREATE TRIGGER Full BEFORE INSERT ON DispatchMessageScript BEGIN SELECT RAISE(ABORT, 'disk full'); END";
                    command.ExecuteNonQuery();
                }
                // Yes accepts the new-version prompt, and OK dismisses the error box that the
                // failed insert raises.
                ed.AnswerMessage("Yes");
                ed.AnswerMessage("OK");
                ed.Run("toolStripButtonSave_Click");
                Assert.Contains("disk full", ed.Messages.Last());
                Assert.Equal("Pub*", Tab(ed));
            }
        }

        [Fact]
        public void CompileListsErrorsAtTheirBodyLineAndDoubleClickGoesThere()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Broken", MessageTypeEnum.Event, "ctx.Log(\"a\")", VB);
                Editor.AddScript("Other", MessageTypeEnum.Task, "ctx.Log(\"x\");");
                ed.Start();
                ed.Open("Broken").syntaxEditorScript.Text = "ctx.Log(\"a\")\r\nDim b As Integer = 1\r\nctx.Log(missing)";
                ed.Run("toolStripButtonCompile_Click");

                // The first two body lines compile, so exactly one error is expected.
                ListViewItem row = Assert.Single(Errors(ed));
                Assert.Contains("missing", row.Text);
                Assert.Equal(new[] { "BC30451", "Broken", "3", "9" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));

                ed.Open("Other");
                TabPage errorList = ed.Field<TabPage>("tabPageMessages");
                ((TabControl)errorList.Parent).SelectedTab = errorList;
                row.Selected = true;
                ed.Run("listViewErrors_DoubleClick");
                Assert.Equal("Broken", ed.Form.Model.CurrentMessageType.Name);
                // The whole line that holds the error ends up selected.
                Assert.Equal("ctx.Log(missing)", Body(ed).SelectedText);
            }
        }

        [Fact]
        public void CompileAllListsEveryScriptsErrorsAndMarksTheBrowser()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("CsBad", MessageTypeEnum.Task, "int a = missingCs;");
                Editor.AddScript("VbBad", MessageTypeEnum.EventModule, "Public Class M\r\n    Public Sub Execute(ctx As ScriptContext)\r\n        ctx.Log(missingVb)\r\n    End Sub\r\nEnd Class", VB);
                Editor.AddScript("Good", MessageTypeEnum.Endpoint, "return 1;");
                ed.Start();
                // Compiles every development script, including ones that are not open.
                ed.Run("btnCompileAllScripts");

                // Line numbers are again relative to each script's own text. VbBad's error sits on
                // the third line of its module source.
                Assert.Equal(new[] { "CsBad 1", "VbBad 3" }, Errors(ed).Select(r => r.SubItems[2].Text + " " + r.SubItems[3].Text).OrderBy(s => s));
                Dictionary<string, TreeNode> nodes = Nodes(ed);
                // The browser node icons differ per outcome. This pins the exact image indices for
                // a failing C# script, a failing VB script and a good one.
                Assert.Equal(new[] { 7, 1, 6 }, new[] { "CsBad", "VbBad", "Good" }.Select(n => nodes[n].ImageIndex));
                Assert.Contains("missingCs", nodes["CsBad"].ToolTipText);
                Assert.Contains("missingVb", nodes["VbBad"].ToolTipText);
                Assert.Equal("", nodes["Good"].ToolTipText);

                // A script that compiles again loses its error mark.
                ed.Form.Model.DevelopmentScripts.Single(s => s.Name == "CsBad").Script = "ctx.Log(\"ok\");";
                ed.Run("btnCompileAllScripts");
                Assert.Equal("VbBad", Assert.Single(Errors(ed)).SubItems[2].Text);
                // The fixed script gets a different icon again, and its error tooltip is cleared
                // to an empty string.
                Assert.Equal("9 ", nodes["CsBad"].ImageIndex + " " + nodes["CsBad"].ToolTipText);
            }
        }

        [Fact]
        public void ExecuteAsksForTheMessageOnTheFirstRunAndLogsToOutput()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("OnOrder", MessageTypeEnum.Event, "ctx.Log(ctx.Message.Name + \" \" + ctx.Data);");
                ed.Start();
                ed.Open("OnOrder");
                // One answer is registered for two runs, so the second run must not show the
                // parameters dialog again.
                ed.Answer(f =>
                {
                    // Shown by the thread that runs the script.
                    Assert.True(f is FormDebugParameters && f.InvokeRequired);
                    Editor.All(f).OfType<TextBox>().Single().Text = "21";
                    return Editor.Click(f, "OK");
                });
                Execute(ed);
                Execute(ed);
                // Only one run's lines remain, so each run replaces the output box. "Info-OnOrder
                // 21" is ctx.Message.Name, a space and the entered data "21", with the Log prefix.
                // The trailing "" comes from the final newline.
                Assert.Equal(new[] { "Start compiling OnOrder...", "Compile complete.  Success.", "Script Start", "Info-OnOrder 21", "Script End", "" }, Output(ed));
            }
        }

        [Fact]
        public void ScriptParametersAreUsedByTheNextRun()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Price", MessageTypeEnum.Endpoint, "return new { Sum = int.Parse(ctx.Data) * 2 };");
                ed.Start();
                ed.Run("toolStripButtonDebugParameters_Click");   // nothing open: no dialog
                ed.Open("Price");
                // Data "5" is accepted with OK. The second dialog sets "7" but is cancelled, so it
                // must not replace the 5.
                ed.Answer(f => { Editor.All(f).OfType<TextBox>().Single().Text = "5"; return Editor.Click(f, "OK"); });
                ed.Run("toolStripButtonDebugParameters_Click");
                ed.Answer(f => { Editor.All(f).OfType<TextBox>().Single().Text = "7"; return Editor.Click(f, "Cancel"); });
                ed.Run("toolStripButtonDebugParameters_Click");
                Execute(ed);
                // Skip(2) drops the two compile lines. The data 5 doubled gives Sum 10, and the
                // result is serialized as JSON with a "$id" reference marker.
                Assert.Equal(new[] { "EndpointScript Start", "{\"$id\":\"1\",\"Sum\":10}", "EndpointScript End" }, Output(ed).Skip(2).Take(3));
            }
        }

        [Fact]
        public void ViewScriptShowsTheWholeGeneratedText()
        {
            using (var ed = new Editor())
            {
                DispatchMessageType type = Editor.AddScript("PriceVB", MessageTypeEnum.Endpoint, "Return 1", VB);
                ed.Start();
                ed.Open("PriceVB").syntaxEditorScript.Text = "Return 2";
                string shown = null;
                // Captures the full text of the view dialog's single syntax editor, then closes
                // it.
                ed.Answer(f => { shown = Editor.All(f).OfType<SyntaxEditor>().Single().Document.Text; return Editor.Click(f, "Close"); });
                ed.Run("buttonItemViewScript_Click");

                ScriptDefinition definition = ScriptDefinition.GetEndpointScript(type);
                // The body comes from the unsaved editor text ("Return 2"), not the stored "Return
                // 1". The definition's header and footer wrap it.
                Assert.Equal(definition.Header + "Return 2" + definition.Footer, shown);
                Assert.StartsWith("' Endpoint script", shown);
                Assert.EndsWith("End Function\r\n    End Class\r\nEnd Namespace\r\n", shown);
            }
        }

        [Fact]
        public void HistoryListsTheVersionsAndShowsTheChosenOne()
        {
            using (var ed = new Editor())
            {
                long id = Editor.AddScript("Live", MessageTypeEnum.Task, "ctx.Log(\"v1\");", publish: true).Id;
                // Adds development version 2 directly through the adapter, beside the published
                // version 1.
                DispatchMessageTypeAdapter.SaveNewScriptVersion(new DispatchMessageScript { DispatchMessageTypeId = id, Version = 2, Script = "ctx.Log(\"v2\");", CreateTime = DateTime.UtcNow });
                ed.Start();
                ed.Open("Live");
                ed.Run("toolStripButtonShowHistory_Click");

                ScriptHistoryControl history = Editor.All(ed.Form).OfType<ScriptHistoryControl>().Single();
                Assert.Equal("Live history", history.Parent.Text);
                ListView versions = Editor.All(history).OfType<ListView>().Single();
                SyntaxEditor text = Editor.All(history).OfType<SyntaxEditor>().Single();
                // The list runs newest first, and the third column holds each version's state. The
                // newest version's text is shown without any selection.
                Assert.Equal(new[] { "2 Development", "1 Production" }, versions.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text));
                Assert.Equal("ctx.Log(\"v2\");", text.Text);
                // Selecting a row alone switches the shown text.
                versions.Items[1].Selected = true;
                Assert.Equal("ctx.Log(\"v1\");", text.Text);
            }
        }

        [Fact]
        public void CancelAbortsARunningScriptAndResetsTheButtons()
        {
            using (var ed = new Editor())
            {
                // 600 iterations of 100 each keep the script running long after Cancel is pressed.
                Editor.AddScript("Slow", MessageTypeEnum.Task, "for (int i = 0; i < 600; i++)\r\n{\r\n    ctx.Log(\"tick\");\r\n    System.Threading.Thread.Sleep(100);\r\n}");
                ed.Start();
                ed.Open("Slow");
                ButtonItem execute = ed.Field<ButtonItem>("buttonItemExecuteScript"), cancel = ed.Field<ButtonItem>("buttonItemCancelScript");
                ed.Run("toolStripButtonExecute_Click");
                // The worker is kept so that the test can wait for it to die after cancelling.
                Thread worker = ed.Form.Model.ActiveThread;
                Editor.Pump(() => Output(ed).Contains("Info-tick"));
                // While the script runs, Execute is disabled and Cancel is enabled.
                Assert.Equal("False True", execute.Enabled + " " + cancel.Enabled);

                ed.Run("toolStripButtonCancel_Click");
                Assert.Equal("True False", execute.Enabled + " " + cancel.Enabled);
                Editor.Pump(() => !worker.IsAlive, 5000);
                // This is the standard ThreadAbortException message, and it ends up in the output.
                Assert.Contains("Thread was being aborted.", Output(ed));
                // An aborted run never writes the closing Task line.
                Assert.DoesNotContain("Task End", Output(ed));
            }
        }

        [Fact]
        public void TaskRunLogsAndAThrowingScriptsMessageIsPrinted()
        {
            using (var ed = new Editor())
            {
                Editor.AddScript("Nightly", MessageTypeEnum.Task, "ctx.Log(\"task\")", VB);
                Editor.AddScript("Throws", MessageTypeEnum.TaskModule, "public class M\r\n{\r\n    public void Execute(ScriptContext ctx) { throw new InvalidOperationException(\"boom\"); }\r\n}");
                ed.Start();
                ed.Open("Nightly");
                Execute(ed);
                Assert.Equal(new[] { "Task Start", "Info-task", "Task End" }, Output(ed).Skip(2).Take(3));
                ed.Open("Throws");
                Execute(ed);
                string[] lines = Output(ed);
                // The last element of the split is the empty string after the final newline, so
                // the closing line is second from the end.
                Assert.Equal(new[] { "Task Start", "boom", "Task End" }, new[] { lines[2], lines[3], lines[lines.Length - 2] });
            }
        }

        [Fact]
        public void ErrorsOutsideTheBodyArePinnedToItsEndsAndOnlyErrorsStopARun()
        {
            using (var ed = new Editor())
            {
                // The two stray closing braces end the generated code early, so the errors fall
                // past the body and are pinned to its last line, 3.
                Editor.AddScript("Braces", MessageTypeEnum.Task, "ctx.Log(\"a\");\r\n}\r\n}");
                DispatchMessageType noRef = Editor.AddScript("NoRef", MessageTypeEnum.Task, "ctx.Log(\"a\");\r\nctx.Log(\"b\");");
                noRef.Configuration = JsonConvert.SerializeObject(new TaskScriptProperties { AdditionalReferences = { "NoSuchLibrary.dll" } });
                DispatchMessageTypeAdapter.Save(noRef);
                // The unused variable yields only a warning, so the run is expected to go ahead.
                Editor.AddScript("Warns", MessageTypeEnum.Task, "int unused = 1;\r\nctx.Log(\"ran\");");
                ed.Start();

                // Past the body: the last body line; in the header (a reference that is missing): the first.
                ed.Open("Braces");
                ed.AnswerMessage("OK");
                Execute(ed);
                // Execute refuses the run with this single message box and starts no thread.
                Assert.Equal(new[] { "Cannot run script... compile errors exist" }, ed.Messages);
                Assert.All(Errors(ed), r => Assert.Equal("3", r.SubItems[3].Text));
                ed.Open("NoRef");
                ed.Run("toolStripButtonCompile_Click");
                Assert.All(Errors(ed), r => Assert.Equal("1", r.SubItems[3].Text));
                Assert.Contains(Errors(ed), r => r.Text.Contains("NoSuchLibrary"));

                // A warning is listed with the warning icon, and the script still runs.
                ed.Open("Warns");
                Execute(ed);
                ListViewItem warning = Assert.Single(Errors(ed));
                Assert.Equal("1 1", warning.ImageIndex + " " + warning.SubItems[3].Text);
                Assert.Contains("Info-ran", Output(ed));
            }
        }

        /// <summary>
        /// Starts a run and pumps messages until it ends. A null ActiveThread covers runs that
        /// never start a thread, such as ones blocked by compile errors.
        /// </summary>
        private static void Execute(Editor ed)
        {
            ed.Run("toolStripButtonExecute_Click");
            Thread worker = ed.Form.Model.ActiveThread;
            Editor.Pump(() => worker == null || !worker.IsAlive);
        }

        /// <summary>
        /// The current script's tab caption, with "*" when it has unsaved changes.
        /// </summary>
        private static string Tab(Editor ed) => ed.Form.Model.ActiveDocuments[ed.Form.Model.CurrentMessageType].Text;

        /// <summary>
        /// The single editable TextBox inside the open document's script editor.
        /// </summary>
        private static TextBox Body(Editor ed) => Editor.All(ed.Form.Model.SelectedDocument.syntaxEditorScript).OfType<TextBox>().Single(t => !t.ReadOnly);

        /// <summary>
        /// The split keeps empty entries, so the newline at the end of the output yields a final
        /// "".
        /// </summary>
        private static string[] Output(Editor ed) => ed.Field<TextBox>("textBoxFeedback").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        private static List<ListViewItem> Errors(Editor ed) => ed.Field<ListView>("listViewErrors").Items.Cast<ListViewItem>().ToList();

        /// <summary>
        /// Maps every second-level browser node, meaning the scripts under each group, by its text.
        /// ToDictionary throws if two scripts share a name.
        /// </summary>
        private static Dictionary<string, TreeNode> Nodes(Editor ed) =>
            Editor.All(ed.Form).OfType<TreeView>().First().Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>()).ToDictionary(n => n.Text);
    }
}
