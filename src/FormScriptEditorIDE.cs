/*
 * Runs the main window of a script editor, which edits, compiles, runs, publishes and reverts
 * scripts stored in a database. At startup, OnLoad disables the form and starts backgroundWorker1,
 * which loads reference assemblies while the delay screen shows progress;
 * backgroundWorker1_RunWorkerCompleted then re-enables the form and PostStartupInitialize loads
 * the development scripts into the package combo, the script combo and the browser tree.
 * Model.CurrentMessageType is the shared "current script" that save, compile, run and property
 * commands act on. The combo, the browser, tab activation and the error list all set it, and
 * Model.ActiveDocuments maps each script to its open editor tab. Scripts run on their own thread,
 * and output reaches the Output pane through Invoke-marshalled AddMessage calls.
 */
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.DotNet;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom;
using BitFactory.Logging;
using DevComponents.DotNetBar;
using DM.Library;
using DM.Library.Core;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using DM.Library.Scripting;
using RENRITIA.ScriptEditor.Properties;
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    public partial class FormScriptEditorIDE : Form
    {
        /// <summary>
        /// Category name passed to the critical-error logger when startup fails in
        /// backgroundWorker1_RunWorkerCompleted.
        /// </summary>
        private const string LogCategory = "FormScriptEditorIDE";

        /// <summary>
        /// Shared state behind the form's handlers. The database objects in DevelopmentScripts are
        /// the same instances that editors, tabs and combos hold, so a change made through one
        /// reference is seen through all of them.
        /// </summary>
        public class DataModel
        {
            /// <summary>
            /// Every collection starts empty rather than null, so handlers can test or add without
            /// null checks. ActiveThread and CurrentMessageType start null until a script is run or
            /// selected.
            /// </summary>
            public DataModel()
            {
                this.DevelopmentScripts = new List<DispatchMessageType>();
                this.LoadedDlls = new List<String>();
                this.FailedDlls = new List<String>();
                this.ActiveDocuments = new Dictionary<DispatchMessageType, DockContainerItem>();
                this.CurrentMessageParameters = new Dictionary<String, DispatchMessage>();
            }
            /// <summary>
            /// Thread running the script started by toolStripButtonExecute_Click. The cancel button
            /// aborts it and then clears the field; a run that finishes normally leaves the
            /// finished thread here, and IsAlive is false for it.
            /// </summary>
            public Thread ActiveThread { get; set; }

            /// <summary>
            /// Debug input for a run, keyed by script name. It is filled by the parameters dialog
            /// or by the first run of a script, and reused by every later run of a script with that
            /// name.
            /// </summary>
            public Dictionary<string, DispatchMessage> CurrentMessageParameters
            {
                get;
                set;
            }

            /// <summary>
            /// Open editor tabs keyed by script. CreateDockBar adds entries; the tab-closing
            /// handlers remove them; ReloadScripts clears the map when it removes all document
            /// bars.
            /// </summary>
            public Dictionary<DispatchMessageType, DockContainerItem> ActiveDocuments
            {
                get; set;
            }

            /// <summary>
            /// Editor for the current script, or null when no script is current, when the script
            /// has no open tab, or when the tab's control is not a ScriptEditorControl. Save, find,
            /// goto and compile return early on null.
            /// </summary>
            public ScriptEditorControl SelectedDocument
            {
                get
                {
                    if (this.CurrentMessageType == null) { return null; }
                    // ContainsKey on a non-null key; the null check above is needed because
                    // Dictionary throws ArgumentNullException for a null key.
                    if (this.ActiveDocuments.ContainsKey(this.CurrentMessageType))
                    {
                        return (this.ActiveDocuments[this.CurrentMessageType]).Control as ScriptEditorControl;
                    }
                    return null;
                }
            }
    
            public ScriptBrowserToolControl BrowserControl
            {
                get; set;
            }

            /// <summary>
            /// Paths of assemblies loaded or registered during startup. They are written on the
            /// worker thread and read on the UI thread only after the worker completes.
            /// </summary>
            public List<String> LoadedDlls
            {
                get; set;
            }
            /// <summary>
            /// Assemblies that neither loading path accepted. PostStartupInitialize shows a dialog
            /// listing these when the list is non-empty.
            /// </summary>
            public List<String> FailedDlls
            {
                get; set;
            }

            /// <summary>
            /// Development scripts last read from the database. RefreshScriptList replaces the
            /// whole list, and the script combo, the browser tree, compile-all and the error-list
            /// lookup all read from it.
            /// </summary>
            public List<DispatchMessageType> DevelopmentScripts
            {
                get;
                set;
            }

            /// <summary>
            /// Script that save, compile, run, publish, revert, delete and property commands act
            /// on.
            /// </summary>
            public DM.Library.Domain.DispatchMessageType CurrentMessageType
            {
                get;
                set;
            }

            public int LinesInHeader { get; set; }
        }

        public DataModel Model { get; set; }

        /// <summary>
        /// One resolver is shared by every editor created in CreateDockBar, so the references
        /// loaded once at startup serve all tabs. Dispose stops and releases it.
        /// </summary>
        DotNetProjectResolver dotNetProjectResolver = new DotNetProjectResolver();

        public FormScriptEditorIDE()
        {
            // Model is created first so it exists before any designer-wired handler can run.
            Model = new DataModel();
            InitializeComponent();

            // The delay screen stays up until backgroundWorker1_RunWorkerCompleted hides it.
            FormDelayScreen.ShowWindow();
        }

        //
        // Called by a background worker after startup form appears
        //
        public void FindAssemblies(string folder)
        {
            // A missing folder is skipped silently and adds nothing to LoadedDlls or FailedDlls.
            if (!Directory.Exists(folder)) return;

            // Only the folder's top level is searched; subfolders are not scanned.
            string[] dlls = Directory.GetFiles(folder, "*.dll");
            foreach (string dll in dlls)
            {
                // Adding the reference to the project of this syntax editor.
                try
                {
                    // Loading into the app domain is tried first, and it is enough on its own:
                    // AddAllAssembliesInAppDomainAsExternalReferences, which runs later in
                    // startup, turns loaded assemblies into editor references. If loading throws,
                    // the DLL is registered directly with the resolver. If that also throws, the
                    // DLL is recorded in FailedDlls and its message goes to the trace.
                    Assembly.LoadFile(dll);
                    this.Model.LoadedDlls.Add(dll);
                }
                catch
                {
                    try
                    {
                        dotNetProjectResolver.AddExternalReferenceForSystemAssembly(dll);
                        this.Model.LoadedDlls.Add(dll);
                    }
                    catch (Exception ex)
                    {
                        this.Model.FailedDlls.Add(dll);
                        Trace.WriteLine(ex.Message);
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Startup state: execute enabled, cancel disabled.
            SetActiveStatus(false);
            // Disabled once the window is up: Mono never re-enables input of a form disabled before it is shown.
            this.BeginInvoke((Action)(() => this.Enabled = false));

            // The handler is removed before it is added, so it is attached only once even if
            // OnLoad runs again.
            dotNetBarManager.DockTabClosing -= new DockTabClosingEventHandler(DotNetBarManager_DockTabClosing);
            dotNetBarManager.DockTabClosing += new DockTabClosingEventHandler(DotNetBarManager_DockTabClosing);

            // The browser reports renames, selection and key presses. Each of these handlers
            // writes to the database or changes Model.CurrentMessageType.
            scriptBrowserTool.OnPackageNameChanged += new EventHandler<NodeLabelEditEventArgs>(ScriptBrowserTool_OnPackageNameChanged);
            scriptBrowserTool.OnDispatchMessageTypeNameChanged += new EventHandler<NodeLabelEditEventArgs>(ScriptBrowserTool_OnDispatchMessageTypeNameChanged);
            scriptBrowserTool.OnSelectedScript += new EventHandler<SelectedScriptEventArgs>(ScriptBrowserTool_OnSelectedScript);
            scriptBrowserTool.OnKeyDownEvent += new EventHandler<KeyEventArgs>(ScriptBrowserTool_OnKeyDownEvent);

            // The form has been initialized and opened... now start back ground worker thread
            backgroundWorker1.RunWorkerAsync();
            
            // Title shows the project title taken from Program.
            this.Text = string.Format("AiL Editor - ({0})", Program.Title);
        }

        private void ScriptBrowserTool_OnKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Delete acts on the node under selection in the tree. A package is deleted after
            // confirmation; a script first becomes the current script so DeleteAilScript removes
            // that one rather than the script open in the editor. Any other selection is ignored.
            if (e.KeyCode == Keys.Delete)
            {
                object selected = scriptBrowserTool.GetCurrentObject();
                if (selected is Package)
                {
                    DeleteAilPackage((Package)selected);
                    return;
                }
                if (selected is DispatchMessageType)
                {
                    // The selected script stays current even if the user then declines the delete.
                    this.Model.CurrentMessageType = (DispatchMessageType)selected;
                    this.DeleteAilScript(this, new EventArgs());
                    return;
                }

            }
        }

        private void ScriptBrowserTool_OnDispatchMessageTypeNameChanged(object sender, NodeLabelEditEventArgs e)
        {
            // Ignores nodes that are not scripts and empty or null labels, which WinForms reports
            // when a label edit is cancelled.
            DispatchMessageType dispatchMessageType = e.Node.Tag as DispatchMessageType;
            if (dispatchMessageType == null) return;
            if (String.IsNullOrEmpty(e.Label)) return;
            // The name is assigned before the save. A failed save therefore leaves the new name on
            // the in-memory object and only reports the error.
            dispatchMessageType.Name = e.Label;
            try
            {
                DispatchMessageTypeAdapter.Save(dispatchMessageType);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ScriptBrowserTool_OnPackageNameChanged(object sender, NodeLabelEditEventArgs e)
        {
            // Same guards as the script rename. The new package name is written to the database
            // with no error handling here, so an exception from the adapter leaves the handler.
            Package packageType = e.Node.Tag as Package;
            if (packageType == null) return;
            if (String.IsNullOrEmpty(e.Label)) return;
            packageType.Name = e.Label;
            DispatchMessageAdapter.SetPackage(packageType);    // Change the name in the database
        }

        private void ScriptBrowserTool_OnSelectedScript(object sender, SelectedScriptEventArgs e)
        {
            // Opens or activates the script's tab. The browser already shows this selection, so
            // ShowSelection is not called back into it.
            this.Model.CurrentMessageType = e.Script;
            // IsActive of 1 marks a published (production) version; any other value shows as
            // development.
            toolStripLabelState.Text = this.Model.CurrentMessageType.IsActive == 1 ? "Production" : "Development";
            DisplayDocument(e.Script);
        }

        private void DotNetBarManager_DockTabClosing(object sender, DockTabClosingEventArgs e)
        {
            Trace.WriteLine("DotNetBarManager_DockTabClosing");
            // Tabs whose control is not a script editor, such as history tabs, are ignored.
            ScriptEditorControl scriptEditCtl = e.DockContainerItem.Control as ScriptEditorControl;
            if (scriptEditCtl == null) { return; }

            DispatchMessageType msgType = scriptEditCtl.Model.CurrentMessageType;

            // Drops the closing editor's script from the open-document map so the next
            // DisplayDocument builds a new tab. The ContainsKey check makes this harmless if
            // DocumentBar_DockTabClosing already removed it.
            if (this.Model.ActiveDocuments.ContainsKey(msgType))
                this.Model.ActiveDocuments.Remove(msgType);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the editor services that the startup worker started and filled.
            if (disposing)
            {
                // Stop the semantic parser service to make it release all references to tokenized documents and types defined in those documents.
                // This allows garbage collectors to reclaim memory.
                SemanticParserService.Stop();

                // Dispose of the DotNetProjectResolver to release all token types in caches.
                dotNetProjectResolver.Dispose();

                // Dispose of the cache since it has references to assemblies.
                dotNetProjectResolver.PruneCache();


                if (components != null)
                {
                    components.Dispose();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void cmbScriptList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, as happens after Items.Clear or when ReloadScripts selects a
            // deleted script, is ignored.
            if (cmbScriptList.SelectedItem == null) { return; }
            this.Model.CurrentMessageType = cmbScriptList.SelectedItem as DM.Library.Domain.DispatchMessageType;
            toolStripLabelState.Text = this.Model.CurrentMessageType.IsActive == 1 ? "Production" : "Development";
            DisplayDocument(this.Model.CurrentMessageType);
            // Keeps the browser tree on the same script as the combo.
            scriptBrowserTool.ShowSelection(this.Model.CurrentMessageType);
        }

        private void UpdateDocumentLabels(string label)
        {
            // Resets every tab caption to its script's current name so a rename shows. This also
            // drops any "*" unsaved marker from the caption even when the editor is still dirty.
            // The label argument does not take part.
            foreach (var key in this.Model.ActiveDocuments.Keys.ToArray())
            {
                this.Model.ActiveDocuments[key].Text = key.Name;
            }
        }

        private void DisplayDocument(DM.Library.Domain.DispatchMessageType currentMessageType)
        {
            // The script must be non-null, because Dictionary lookups throw on a null key.
            if (this.Model.ActiveDocuments.ContainsKey(currentMessageType))
            {
                Trace.WriteLine(string.Format("Make active form: {0}", currentMessageType.Name));
                SelectDockBar(this.Model.ActiveDocuments[currentMessageType]);
                
            }else
            {
                // CreateDockBar stores the new tab in ActiveDocuments, so the lookup below finds
                // an entry in both branches.
                CreateDockBar(currentMessageType);
            }
            // An open find/replace window is pointed at the editor of the script just shown.
            if (formReplaceForm != null)
            {
                formReplaceForm.SyntaxEditor = ((ScriptEditorControl)this.Model.ActiveDocuments[currentMessageType].Control).syntaxEditorScript;

            }
        }

        private void RemoveDockBar(DockContainerItem dockContainerItem)
        {
            // Only visible document bars are searched. An item held in a hidden bar is not found,
            // and the method then does nothing.
            foreach (DevComponents.DotNetBar.Bar bar in this.dotNetBarManager.Bars)
            {
                if (bar.DockSide == eDockSide.Document && bar.Visible)
                {
                    if (bar.Items.Contains(dockContainerItem))
                    {
                        bar.Items.Remove(dockContainerItem);
                        return; // Bail out, have found it and done something
                    }
                }
            }
            return; // Failed to find it, bail out quietly
        }

        private void SelectDockBar(DockContainerItem dockContainerItem)
        {
            // Same search as RemoveDockBar: the first visible document bar holding the item has it
            // selected as its tab, and an item in no visible bar is left untouched.
            foreach (DevComponents.DotNetBar.Bar bar in this.dotNetBarManager.Bars)
            {
                if (bar.DockSide == eDockSide.Document  && bar.Visible)
                {
                    if (bar.Items.Contains(dockContainerItem))
                    {
                        bar.SelectedDockContainerItem = dockContainerItem;
                        return; // Bail out, have found it and done something
                    }
                }
            }
            return; // Failed to find it, bail out quietly
        }
        // Construct dockspace for document and display in FillDockSite
        private void CreateDockBar(DM.Library.Domain.DispatchMessageType currentMessageType)
        {
            // The script name is used as both the tab's name and its caption;
            // ScriptEditorCtl_ModelIsDirty later appends "*" to the caption.
            DockContainerItem dockItem = new DockContainerItem(currentMessageType.Name, currentMessageType.Name);
            dockItem.CanClose = eDockContainerClose.Yes;

            // Each editor shares the form's resolver, so references loaded at startup are
            // available for completion in every tab.
            ScriptEditorControl scriptEditCtl = new ScriptEditorControl(dotNetProjectResolver);

            scriptEditCtl.ActiveControlSelected -= new EventHandler<EventArgs>(OnActiveScriptEditorSelected);
            scriptEditCtl.ActiveControlSelected += new EventHandler<EventArgs>(OnActiveScriptEditorSelected);
            // Lets the tab caption track unsaved edits.
            scriptEditCtl.ModelIsDirty += new EventHandler<ScriptEditorControl.ModelDirtyEventArgs>(ScriptEditorCtl_ModelIsDirty);
          
            // The editor holds the same script object as DevelopmentScripts.
            // DocumentBar_DockTabClosing relies on this when it writes OriginalScript back into
            // that object.
            scriptEditCtl.Model.CurrentMessageType = currentMessageType;

            dockItem.Control = scriptEditCtl;
            
            // Reuses the first visible document bar, or creates and docks a new one.
            DevComponents.DotNetBar.Bar targetBar = GetFirstDocumentBar();
            // Set properties on the system node that contains documents of DockingEnvironment (menu bar and docking tabstrip here).
            targetBar.CloseSingleTab = true;

            // Set properties on the tabstrip that contains all of the currently-open documents (DockingWindow instances are created for these tabs).
            targetBar.DockTabCloseButtonVisible = true;
            targetBar.Items.Add(dockItem);
            if (targetBar.Visible==false)
            {
                targetBar.Visible = true;
            }
            // The new tab is selected only after it has been added, because its index in the bar
            // is known only then.
            targetBar.SelectedDockTab = targetBar.Items.IndexOf(dockItem);
            targetBar.RecalcLayout();
            // The closing handlers read the script back from Tag.
            dockItem.Tag = currentMessageType;
            // The script text is loaded into the editor after the tab is in place.
            scriptEditCtl.DisplayScriptType(currentMessageType);

            // Registered last, and indexed rather than added, so an existing entry for the same
            // key is overwritten rather than causing a throw.
            this.Model.ActiveDocuments[currentMessageType] = dockItem;
        }

        private void ScriptEditorCtl_ModelIsDirty(object sender, ScriptEditorControl.ModelDirtyEventArgs e)
        {
            // Dirty notices from editors whose script is not in the map are ignored.
            if (this.Model.ActiveDocuments.ContainsKey(e.Model.CurrentMessageType))
            {
                DockContainerItem dockContainerItem = this.Model.ActiveDocuments[e.Model.CurrentMessageType];
                if (e.Model.IsDirty)
                {
                    // The marker is added once. For example, "Orders" becomes "Orders*", and a
                    // second dirty notice leaves it as it is.
                    if (dockContainerItem.Text.EndsWith("*")) return;
                    dockContainerItem.Text = e.Model.CurrentMessageType.Name + "*";
                }else
                {
                    // When the editor is clean again, the caption goes back to the bare script
                    // name.
                    if (dockContainerItem.Text.EndsWith("*"))
                        dockContainerItem.Text = e.Model.CurrentMessageType.Name;

                }
            }
        }

        private void OnActiveScriptEditorSelected(object sender, EventArgs e)
        {
            ScriptEditorControl scriptEditorControl = (sender as ScriptEditorControl);
            // When a tab gains focus its script becomes current and the combo is moved to match.
            // The check skips the update when that script is already current.
            if (this.Model.CurrentMessageType != scriptEditorControl.Model.CurrentMessageType)
            {
                this.Model.CurrentMessageType = scriptEditorControl.Model.CurrentMessageType;
                cmbScriptList.SelectedItem = scriptEditorControl.Model.CurrentMessageType;
            }

        }

        private DevComponents.DotNetBar.Bar GetFirstDocumentBar()
        {
            // Returns the first visible document bar. Hidden document bars are never reused, so a
            // new one is created when none is visible.
            foreach (DevComponents.DotNetBar.Bar bar in this.dotNetBarManager.Bars)
            {
                if (bar.DockSide == eDockSide.Document && bar.Visible)
                    return bar;
            }
            // Since no window were found, create one.

            // Create a new document bar from system bar template
            DevComponents.DotNetBar.Bar newSystemDocumentBar = BarUtilities.CreateDocumentBar();
            // Only bars created here get DocumentBar_DockTabClosing, which holds the unsaved-work
            // prompt.
            newSystemDocumentBar.DockTabClosing += new DockTabClosingEventHandler(DocumentBar_DockTabClosing);
            // A GUID without hyphens gives each new bar a distinct name.
            newSystemDocumentBar.Name = "Bar" + Guid.NewGuid().ToString().Replace("-", "");

            // Dock the document bar in the FillDockSite DockSite which is a central host for document windows in the IDE
            dotNetBarManager.Dock(newSystemDocumentBar, eDockSide.Document);

            return newSystemDocumentBar;
        }

        private void DocumentBar_DockTabClosing(object sender, DockTabClosingEventArgs e)
        {
            ScriptEditorControl scriptEditCtl = e.DockContainerItem.Control as ScriptEditorControl;

            // Only a dirty editor triggers the save/continue/cancel prompt; other tabs close at
            // once.
            if (scriptEditCtl != null && scriptEditCtl.Model.IsDirty)
            {
                if (!ConfirmUnsavedWork(e.DockContainerItem.Tag as DispatchMessageType))
                {
                    // Cancel keeps the tab open and leaves the map unchanged.
                    e.Cancel = true;
                    e.RemoveDockTab = false;
                    return;
                }   
                // Discarded (unsaved) edits live on in the script object: give it back its text.
                if (scriptEditCtl.Model.IsDirty)
                    scriptEditCtl.Model.CurrentMessageType.Script = scriptEditCtl.Model.OriginalScript;
            }
            // Removes the tab for both a clean close and a confirmed one.
            e.RemoveDockTab = true;
            // The Tag set in CreateDockBar identifies the script. History tabs have no Tag and
            // skip this removal.
            DispatchMessageType msgType = e.DockContainerItem.Tag as DispatchMessageType;
            if (msgType != null)
            {
                if (this.Model.ActiveDocuments.ContainsKey(msgType))
                    this.Model.ActiveDocuments.Remove(msgType);
            }

            // The count still includes the closing tab, so 1 means it was the last one. The empty
            // bar is then removed from the manager, and GetFirstDocumentBar builds a new one next
            // time.
            if (((DevComponents.DotNetBar.Bar)sender).Items.Count == 1)
            {
                dotNetBarManager.Bars.Remove((DevComponents.DotNetBar.Bar)sender);
            }
        }

        private bool ConfirmUnsavedWork(DispatchMessageType dispatchMessageType)
        {
            // Maps the dialog result: OK saves and returns true, Ignore discards and returns true,
            // and any other result cancels the close.
            var form = new FormSaveContinueCancel();
            var dr = form.ShowDialog();
            switch (dr)
            {
                // Save runs the normal save path for the closing tab's script, then the current
                // script is restored. It returns true even if that save creates a new version or
                // is declined.
                case DialogResult.OK:    // Save
                    DispatchMessageType current = this.Model.CurrentMessageType;
                    this.Model.CurrentMessageType = dispatchMessageType;
                    this.toolStripButtonSave_Click(this, new EventArgs());
                    this.Model.CurrentMessageType = current;
                    return true;

                case DialogResult.Ignore: // Continue
                    return true;
            }
            // Cancel, or closing the dialog, returns false and keeps the tab.
            return false;
        }

        private void toolStripButtonNewScript_Click(object sender, EventArgs e)
        {
            // A new script starts as an Event type. The property dialog may change the type,
            // language and name before the template is chosen.
            DispatchMessageType msgType = new DispatchMessageType();
            msgType.MessageType = MessageTypeEnum.Event.ToString();
            // If the dialog is declined, nothing is created or saved.
            if (FormScriptPropertyView.Show(msgType))
            {
                // The name is captured so the script can be found again in the reloaded combo
                // list.
                string scriptName = msgType.Name;
                // Create an appropriate template script for the script type
                if (msgType.MessageType == MessageTypeEnum.Event.ToString())
                {
                    // Each type branch reads only the language from its definition. C# uses a "//"
                    // marker and its template file; other languages use "'" and the VB template.
                    // Template paths are relative, so they are resolved against the process's
                    // current directory.
                    ScriptDefinition scriptDefinition = ScriptDefinition.GetTaskScript(msgType);
                    string comment = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "//" : "'";
                    string templatePath = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "TemplateMessage.txt" : "TemplateMessageVB.txt";
                    if (File.Exists(templatePath))
                    {
                        msgType.Script = File.ReadAllText(templatePath);
                    }
                    else
                    {
                        // Without a template the script is a single comment line. For a C# Event
                        // named Orders this gives "//New event script: Orders".
                        msgType.Script = $"{comment}New event script: {msgType.Name}";
                    }
                }
                else if (msgType.MessageType == MessageTypeEnum.Endpoint.ToString()) // External script
                {
                    ScriptDefinition scriptDefinition = ScriptDefinition.GetEndpointScript(msgType);
                    string comment = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "//" : "'";
                    string templatePath = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "TemplateEndpoint.txt" : "TemplateEndpointVB.txt";
                    if (File.Exists(templatePath))
                    {
                        msgType.Script = File.ReadAllText(templatePath);
                    }
                    else
                    {
                        // Here the name is concatenated directly after the message text, with no
                        // separator in between.
                        msgType.Script = comment + "New endpoint script: ctx.Data result from HTTP POST; Return a dynamic data type" + msgType.Name;
                    }
                }
                else if (msgType.MessageType == MessageTypeEnum.EventModule.ToString())
                {
                    var scriptDefinition = ScriptDefinition.GetEventModuleScript(msgType);
                    string comment = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "//" : "'";
                    string templatePath = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "TemplateMessage2.txt" : "TemplateMessage2VB.txt";
                    if (File.Exists(templatePath))
                    {
                        msgType.Script = File.ReadAllText(templatePath);
                    }
                    else
                    {
                        msgType.Script = comment + "New module type;  this is a c# class.  It is possible to import custom namespaces and define functions; " + msgType.Name;
                    }
                }
                else if (msgType.MessageType == MessageTypeEnum.EndpointModule.ToString())
                {
                    ScriptDefinition scriptDefinition = ScriptDefinition.GetEndpointModuleScript(msgType);
                    string comment = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "//" : "'";
                    string templatePath = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "TemplateEndpoint2.txt" : "TemplateEndpoint2VB.txt";
                    if (File.Exists(templatePath))
                    {
                        msgType.Script = File.ReadAllText(templatePath);
                    }
                    else
                    {
                        msgType.Script = $"{comment}New endpoint script rev 2;  this is a c# class.  It is possible to import custom namespaces and define functions; {msgType.Name}";
                    }
                }
                else if (msgType.MessageType == MessageTypeEnum.TaskModule.ToString())
                {
                    ScriptDefinition scriptDefinition = ScriptDefinition.GetTaskModuleScript(msgType);
                    string comment = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "//" : "'";
                    string templatePath = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "TemplateTask2.txt" : "TemplateTask2VB.txt";
                    if (File.Exists(templatePath))
                    {
                        msgType.Script = File.ReadAllText(templatePath);
                    }
                    else
                    {
                        msgType.Script = $"{comment}New task script rev 2;  this is a c# class.  It is possible to import custom namespaces and define functions; {msgType.Name}";
                    }
                }
                else
                {
                    // Any type not matched above gets the task templates.
                    ScriptDefinition scriptDefinition = ScriptDefinition.GetEventScript(msgType);
                    string comment = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "//" : "'";
                    string templatePath = scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "TemplateTask.txt" : "TemplateTaskVB.txt";
                    if (File.Exists(templatePath))
                    {
                        msgType.Script = File.ReadAllText(templatePath);
                    }
                    else
                    {
                        msgType.Script = $"{comment}New task script: {msgType.Name}";
                    }
                }
                // The script is saved first so the reloaded list contains it, and only then is it
                // selected.
                DispatchMessageTypeAdapter.Save(msgType);
                RefreshScriptList();
                // Selecting the new script in the combo makes it current and opens its editor.
                SelectedScript(scriptName);

            }
        }

        private void RefreshScriptList()
        {
            // Reloads the scripts from the database. The new list holds new objects, so any old
            // CurrentMessageType stays a separate instance until ReloadScripts looks it up again
            // by Id.
            this.Model.DevelopmentScripts = DispatchMessageTypeAdapter.GetDevelopmentScripts();
            var packages = DispatchMessageAdapter.GetPackages().ToArray();

            cmbPackageList.Items.Clear();
            // Index 0 is a plain string, not a Package. cmbPackageList_SelectedIndexChanged treats
            // it as "show all scripts".
            cmbPackageList.Items.Insert(0, ">>> Show All Scripts");
            cmbPackageList.Items.AddRange(packages);

            cmbScriptList.Items.Clear();
            // The script combo always gets the full list here, whatever package is selected.
            cmbScriptList.Items.AddRange(this.Model.DevelopmentScripts.ToArray());

            // The browser tree is rebuilt from the same packages and scripts, then scrolled back
            // to the current script.
            scriptBrowserTool.PopulateModel(packages, this.Model.DevelopmentScripts.ToArray());
            scriptBrowserTool.ShowSelection(this.Model.CurrentMessageType);
        }

        private void SelectedScript(string scriptName)
        {
            // Selects the first combo item with a matching name. If none matches, the selection is
            // left unchanged.
            foreach (var script in this.cmbScriptList.Items)
            {
                if ((script as DispatchMessageType).Name == scriptName)
                {
                    this.cmbScriptList.SelectedItem = script;
                    break;
                }
            }
        }

        private void toolStripButtonEditProperties_Click(object sender, EventArgs e)
        {
            if (this.Model.CurrentMessageType == null) { return; }

            // The dialog edits this object in place, which is the same instance that the tabs and
            // combos hold.
            var entry = this.Model.CurrentMessageType;
            string prevScriptName = this.Model.CurrentMessageType.Name;
            if (FormScriptPropertyView.Show(entry))
            {
                // Form has updated the dispatchMessage object, so can commit to database
                DispatchMessageTypeAdapter.Save(entry);
                // After a rename, the tab captions and browser labels are refreshed to show the
                // new name.
                if (prevScriptName != this.Model.CurrentMessageType.Name)
                {
                    UpdateDocumentLabels(prevScriptName);
                    scriptBrowserTool.UpdateDocumentLabels(prevScriptName, this.Model.CurrentMessageType);
                }

                // The dialog can ask for the running service to reload the script. The request
                // passes the name from before the edit.
                if (FormScriptPropertyView.UpdateServiceWithSettings)
                {
                    RefreshScript(prevScriptName);  // Cause the script to be reloaded from the database
                }
            }
        }

        private void RefreshScript(string scriptName)
        {
            // With no service address configured, the reload request is skipped silently.
            string url = ConfigurationManager.AppSettings["DispatchManagerAppServer"];
            if (String.IsNullOrEmpty(url))
            {
                return;
            }

            try
            {
                // Network or service failures are reported in a message box and not rethrown.
                ServiceClient client = new ServiceClient(url);
                client.ReloadScript(scriptName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Network or Service Error");
            }
        }
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            // With no open editor for the current script there is nothing to save.
            if (this.Model.SelectedDocument == null) return;
            // If current version is published, then need to create a new script version before updating
            if (this.Model.CurrentMessageType.IsActive == 1)
            {
                // Declining returns without saving, and the editor stays dirty.
                if (MessageBox.Show("About to create a new version of this script, continue?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The new version number is one more than the current one; for example,
                    // version 4 is saved as 5, as development (IsActive 0). The edited text goes
                    // into the version record; the type's Script property is not set in this
                    // branch.
                    DispatchMessageScript scriptVersion = new DispatchMessageScript
                    {
                        DispatchMessageTypeId = this.Model.CurrentMessageType.Id,
                        Version = this.Model.CurrentMessageType.Version + 1,
                        Script = this.Model.SelectedDocument.GetCurrentScript(),
                        CreateTime = DateTime.UtcNow,
                        IsActive = 0
                    };
                    try
                    {
                        // The in-memory type is updated only after the database call succeeds. If
                        // it fails, the type keeps its old version and active state, and the
                        // document stays unsaved.
                        this.Model.CurrentMessageType.DispatchMessageScriptId = DispatchMessageTypeAdapter.SaveNewScriptVersion(scriptVersion);
                        this.Model.CurrentMessageType.Version = scriptVersion.Version;
                        this.Model.CurrentMessageType.IsActive = scriptVersion.IsActive;
                        toolStripLabelState.Text = this.Model.CurrentMessageType.IsActive == 1 ? "Production" : "Development";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Failed to create new script version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                { 
                    return;
                }
            }
            else
            {
                // Pick up script from currently selected document
                this.Model.CurrentMessageType.Script = this.Model.SelectedDocument.GetCurrentScript();
                // A new version is not needed
                DispatchMessageTypeAdapter.UpdateScriptVersion(this.Model.CurrentMessageType);
            }
            // Marks the editor clean, which also clears the "*" from its tab caption through
            // ScriptEditorCtl_ModelIsDirty.
            this.Model.SelectedDocument.NotifyCurrentScriptIsSaved();
            // Lets the browser reflect the current compile state of the scripts.
            scriptBrowserTool.RefreshCompileStatus(this.Model.DevelopmentScripts);
        }

        /// <summary>
        /// Takes an object so it can serve as a thread callback. Values that are not strings are
        /// dropped.
        /// </summary>
        private void ThreadAddMessage(object o)
        {
            string msg = o as string;
            if (msg == null) { return; }
            AddMessage(msg);
        }

        delegate void SetActiveStatusDelegate(bool isActive);

        private void SetActiveStatus(bool isActive)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                // Invoke is synchronous: a script thread calling this waits until the buttons have
                // been updated on the UI thread.
                SetActiveStatusDelegate d = new SetActiveStatusDelegate(SetActiveStatus);
                this.Invoke(d, new object[] { isActive});
            }
            else
            {
                // While a script runs, execute is disabled and cancel is enabled; otherwise the
                // reverse.
                buttonItemExecuteScript.Enabled = !isActive;
                buttonItemCancelScript.Enabled = isActive;
            }
        }

        delegate void AddMessageAsStringDelegate(string msg);
        delegate void AddMessageAsObjectDelegate(ScriptLogMessage msg);

        private void AddMessage(string msg)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the text is added, so messages from a script
                // thread appear in the order they were sent.
                AddMessageAsStringDelegate d = new AddMessageAsStringDelegate(AddMessage);
                this.Invoke(d, new object[] { msg });
            }
            else
            {
                // Moving the caret to the end and replacing the empty selection appends the line
                // without reassigning the whole Text.
                textBoxFeedback.SelectionStart = textBoxFeedback.Text.Length;
                textBoxFeedback.SelectionLength = 0;
                textBoxFeedback.SelectedText = msg + Environment.NewLine;
            }
        }

        private void AddMessage(ScriptLogMessage msg)
        {
            if (this.InvokeRequired)
            {
                AddMessageAsObjectDelegate d = new AddMessageAsObjectDelegate(AddMessage);
                this.Invoke(d, new object[] { msg });
            }
            else
            {
                textBoxFeedback.SelectionStart = textBoxFeedback.Text.Length;
                textBoxFeedback.SelectionLength = 0;
                // Formats a log entry as "level-message", one per line, appended the same way as
                // plain strings.
                textBoxFeedback.SelectedText = string.Format("{0}-{1}", msg.LogLevel, msg.LogMessage.ToString()) + Environment.NewLine;
            }
        }

        private void toolStripButtonCompile_Click(object sender, EventArgs e)
        {
            // This button compiles the currently open document
            Compile();

            // Compile writes CompileErrors onto the script, and the browser is refreshed so it can
            // reflect the result.
            scriptBrowserTool.RefreshCompileStatus(this.Model.DevelopmentScripts);
        }

        private Boolean Compile(DispatchMessageType msg = null)
        {
            DispatchMessageType msgType = null;
            // With no argument, the current script is compiled from its open editor: false is
            // returned if there is none, and the output is cleared first. With an argument, that
            // script is compiled from its stored text and the output is left as it is, so
            // compile-all can accumulate results.
            if (msg == null)
            {
                if (this.Model.CurrentMessageType == null) return false;
                if (this.Model.SelectedDocument == null) return false;
                msgType = this.Model.CurrentMessageType;
                ResetFeedback();
            }
            else
            {
                msgType = msg; // Use the message type to compile
            }


            if (msg == null)  // Grab the running script, if script is not provided
            {
                // The editor's unsaved text is copied into the script object, so it stays there
                // even if the tab is later closed without saving.
                msgType.Script = this.Model.SelectedDocument.GetCurrentScript();
            }

            string msgTypeScript;

            ScriptDefinition scriptDefinition;
            // An Event script is wrapped with GetEventScript and the fallback (Task) uses
            // GetTaskScript. New-script templating in this file pairs them the other way round,
            // where only the language is read.
            if (msgType.MessageType == MessageTypeEnum.Event.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEventScript(msgType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (msgType.MessageType == MessageTypeEnum.Endpoint.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEndpointScript(msgType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (msgType.MessageType == MessageTypeEnum.EventModule.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEventModuleScript(msgType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (msgType.MessageType == MessageTypeEnum.TaskModule.ToString())
            {
                scriptDefinition = ScriptDefinition.GetTaskModuleScript(msgType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (msgType.MessageType == MessageTypeEnum.EndpointModule.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEndpointModuleScript(msgType);
                msgTypeScript = scriptDefinition.Text;
            }
            else
            {
                scriptDefinition = ScriptDefinition.GetTaskScript(msgType);
                msgTypeScript = scriptDefinition.Text;
            }
            // The full wrapped source, header included, goes to the trace for diagnosis.
            Trace.WriteLine("* ******************************************************************");
            Trace.WriteLine("* START ********** " + msgType.Name + " ***********");
            Trace.WriteLine(msgTypeScript);
            Trace.WriteLine("* END ********** " + msgType.Name + " ***********");
            Trace.WriteLine("* ******************************************************************");

            AddMessage("Start compiling " + msgType.Name + "...");

            // Try and compile it...let me know if there is an issue

            List<CompilerError> compileResults;
            // Configuration must hold EventProperties JSON. ep is dereferenced for C# scripts, so
            // a missing configuration fails here instead of producing a compile result.
            EventProperties ep = JsonConvert.DeserializeObject<EventProperties>(msgType.Configuration);
            // Cleared first so errors from a previous compile do not stay on the script.
            msgType.CompileErrors = "";

            if (scriptDefinition.Language == ScriptLanguageEnum.CSharp)
            {
                // C# builds in release mode and adds the extra references from the script's
                // configuration; VB builds do not use them.
                compileResults = ScriptEngine.Compile(msgType.AssemblyName, msgTypeScript, releaseMode: true, ep.AdditionalReferences);
            }
            else // Compile VB
            {
                compileResults = ScriptEngine.CompileVB(msgType.AssemblyName, msgTypeScript, true);
            }

            // The count includes warnings as well as errors.
            if (compileResults.Count > 0)
            {
                AddMessage("Compile complete with  " + compileResults.Count.ToString() + " Errors.");
                foreach (CompilerError error in compileResults)
                {
                    // Image index 1 is the warning icon and index 0 the error icon, in the order
                    // the designer registered them.
                    ListViewItem item = listViewErrors.Items.Add(error.ErrorText, error.IsWarning ? 1 : 0);
                    // Compiler line numbers count the generated header that wraps the script body.
                    // Shifting by HeaderLineCount and adding one maps them onto the body shown in
                    // the editor. For example, with a 12-line header (HeaderLineCount 13, one past
                    // the header), compiler line 15 becomes body line 3.
                    error.Line = error.Line - scriptDefinition.HeaderLineCount + 1;
                    if (error.Line < 1) {error.Line = 1;}
                    if (error.Line > scriptDefinition.BodyLineCount) { error.Line = scriptDefinition.BodyLineCount; }
                    // The columns are error number, script name, line and column.
                    // listViewErrors_DoubleClick reads the script name back from sub-item 2.
                    item.SubItems.AddRange(new string[] { error.ErrorNumber, msgType.Name, error.Line.ToString(), error.Column.ToString() });
                    item.Tag = error;
                    // Each issue adds a line of the form "number:text - file:line" to the script's
                    // CompileErrors.
                    msgType.CompileErrors += String.Format("{0}:{1} - {2}:{3}\n", error.ErrorNumber, error.ErrorText, error.FileName, error.Line);
                }
            }
            else
            {
                AddMessage("Compile complete.  Success.");
            }
            // Warnings do not count, so a script with warnings only still counts as compiled.
            int actualErrorCount = compileResults.Where(a => !a.IsWarning).Count();

            return actualErrorCount == 0;   // Returns true if there are no errors, only warnings
        }

        private void ResetFeedback()
        {
            // Clears both the Output text and the Error List.
            textBoxFeedback.Text = "";
            listViewErrors.Items.Clear();
        }

        private void listViewErrors_DoubleClick(object sender, EventArgs e)
        {
            if (listViewErrors.SelectedItems.Count == 0) { return; }
            // The script name comes from the third column and the position from the CompilerError
            // stored in Tag.
            string scriptName = listViewErrors.SelectedItems[0].SubItems[2].Text;
            CompilerError error = listViewErrors.SelectedItems[0].Tag as CompilerError;

            // SingleOrDefault throws if two development scripts share the name.
            var script = this.Model.DevelopmentScripts.SingleOrDefault(a => a.Name == scriptName);
            // The error's script is made current and opened if it is not current already, so the
            // jump lands in the right editor.
            if (script != this.Model.CurrentMessageType)
            {
                this.Model.CurrentMessageType = script;
                toolStripLabelState.Text = this.Model.CurrentMessageType.IsActive == 1 ? "Production" : "Development";
                DisplayDocument(this.Model.CurrentMessageType);
                scriptBrowserTool.ShowSelection(this.Model.CurrentMessageType);
            }

            // The stored line is already body-relative and 1-based, so subtracting one gives the
            // editor's 0-based line.
            int lineno = error.Line - 1;
            // Compile clamps lines to at least 1, so the 0-based value is normally 0 or more.
            if (lineno >= 0)
            {
                if (this.Model.SelectedDocument == null) return;
                this.Model.SelectedDocument.SelectLineNumber(lineno);
            }
        }
        private void toolStripButtonCancel_Click(object sender, EventArgs e)
        {
            // The buttons are reset here because an aborted thread never reaches its own final
            // SetActiveStatus(false).
            SetActiveStatus(false);
            if (this.Model.ActiveThread != null && this.Model.ActiveThread.IsAlive)
            {
                // Aborting raises ThreadAbortException in the script thread. The finally blocks in
                // the Invoke methods still run and detach the log handler.
                this.Model.ActiveThread.Abort();
                this.Model.ActiveThread = null;
            }
        }

        private void btnCompileAllScripts(Object sender, EventArgs e)
        {
            // Output is cleared once so the results of every script stay listed together.
            ResetFeedback();
            foreach (DispatchMessageType dispatchMessageType in this.Model.DevelopmentScripts)
            {
                // Each script is compiled from its stored text, not from any open editor, and the
                // result is not checked. Errors collect in the list tagged with their script
                // names.
                this.Compile(dispatchMessageType);
            }
            scriptBrowserTool.RefreshCompileStatus(this.Model.DevelopmentScripts);
        }

        private void toolStripButtonExecute_Click(object sender, EventArgs e)
        {
            // Compiling first also copies the editor's text into the script object and refuses to
            // run when there are real errors.
            if (!this.Compile())   // compiles selected document
            {
                MessageBox.Show("Cannot run script... compile errors exist");
                return;
            }

            scriptBrowserTool.RefreshCompileStatus(this.Model.DevelopmentScripts);
            // Invoke the script
            this.Model.ActiveThread = new System.Threading.Thread(() =>
            { 
                SetActiveStatus(true);
                // Event and EventModule scripts run with a message; Endpoint and EndpointModule
                // scripts return a value that is printed; every other type runs as a task. Each
                // branch first clears the engine cache for its kind.
                if ((this.Model.CurrentMessageType.MessageType == MessageTypeEnum.Event.ToString()) || (this.Model.CurrentMessageType.MessageType == MessageTypeEnum.EventModule.ToString()))
                {
                    ScriptEngine.EventScriptCache.Clear();  // This will cause the active script to be freshly loaded from database
                    AddMessage("Script Start");
                    InvokeScript(this, e);
                    AddMessage("Script End");
                }
                else
                {
                    if ((this.Model.CurrentMessageType.MessageType == MessageTypeEnum.Endpoint.ToString()) || (this.Model.CurrentMessageType.MessageType == MessageTypeEnum.EndpointModule.ToString()))
                    {
                        AddMessage("EndpointScript Start");
                        ScriptEngine.EndpointScriptCache.Clear();
                        var result = InvokeEndpointScript(this, e);
                        if (result != null)
                        {
                            // Non-null endpoint results are printed as JSON, or as the fallback
                            // text if serialization fails.
                            AddMessage(TryAndSerializeResult(result));
                        }
                        else
                        {
                            AddMessage("(null) object return");
                        }
                        AddMessage("EndpointScript End");

                    }
                    else
                    {
                        ScriptEngine.TaskScriptsCache.Clear();
                        AddMessage("Task Start");
                        InvokeTask(this, e);
                        AddMessage("Task End");
                    }
                }

                // Re-enables execute when the run ends normally or after an error caught in the
                // invoke method.
                SetActiveStatus(false);
            });
            this.Model.ActiveThread.Start();

        }

        /// <summary>
        /// Serializes the result to JSON
        /// </summary>
        private string TryAndSerializeResult(Object result)
        {
            try
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                // Reference preservation writes $id/$ref markers, so object graphs with cycles
                // serialize instead of throwing on a reference loop.
                settings.PreserveReferencesHandling = PreserveReferencesHandling.Objects;
                return JsonConvert.SerializeObject(result, settings);
            }
            catch (Exception ex)
            {
                // If serialization fails anyway, the error message is printed next to the result's
                // ToString.
                return string.Format("{0} - {1}", ex.Message, result.ToString());
            }

        }

        private void InvokeTask(object sender, EventArgs e)
        {
            // Tasks run without debug parameters.
            try
            {
                // When the event script creates log messages... these messages are bubbled 
                // up by the scripting engine so that the form can catch them and print
                ScriptEngine.LogMessageEvent += new DM.Library.LogMessageHandler(ScriptEngine_LogMessageEvent);
                // The handler is attached only for this run so log output goes to this window.
                // Removing a new delegate instance in finally works because delegates compare by
                // target and method.
                ScriptEngine.ExecuteTask(this.Model.CurrentMessageType);
            }
            catch (Exception ex)
            {

                // Failures, including the stack trace, are printed to the Output pane instead of
                // being rethrown.
                AddMessage(ex.Message);
                AddMessage(ex.StackTrace);
            }
            finally
            {
                ScriptEngine.LogMessageEvent -= new DM.Library.LogMessageHandler(ScriptEngine_LogMessageEvent);
            }
        }

        private Object InvokeEndpointScript(object sender, EventArgs e)
        {
            try
            {
                DispatchMessage msg = null;
                // The parameters cached for this script name are reused. On the first run the
                // parameters dialog asks for them, starting from empty Data, and the result is
                // cached whatever the dialog returns.
                if (this.Model.CurrentMessageParameters.ContainsKey(this.Model.CurrentMessageType.Name))
                {
                    msg = this.Model.CurrentMessageParameters[this.Model.CurrentMessageType.Name];
                }
                if (msg == null)
                {
                    msg = new DispatchMessage();
                    msg.Name = this.Model.CurrentMessageType.Name;
                    msg.Data = "";
                    FormDebugParameters form = new FormDebugParameters(msg);
                    form.ShowDialog();
                    this.Model.CurrentMessageParameters[this.Model.CurrentMessageType.Name] = msg;
                }

                // When the event script creates log messages... these messages are bubbled 
                // up by the scripting engine so that the form can catch them and print
                ScriptEngine.LogMessageEvent += new DM.Library.LogMessageHandler(ScriptEngine_LogMessageEvent);

                // The endpoint is run with the saved Data as its input and a fixed user name.
                return ScriptEngine.ExecuteEndpoint(this.Model.CurrentMessageType, msg.Data, "testuser");
            }
            catch (Exception ex)
            {

                AddMessage(ex.Message);
                AddMessage(ex.StackTrace);
                // Errors come back as an object with Error and Exception, which the caller then
                // serializes like a normal result.
                return new { Error = true, Exception = ex };
            }
            finally
            {
                ScriptEngine.LogMessageEvent -= new DM.Library.LogMessageHandler(ScriptEngine_LogMessageEvent);
            }
        }

        private void InvokeScript(object sender, EventArgs e)
        {
            try
            {
                DispatchMessage msg = null;
                // Same parameter lookup and first-run prompt as InvokeEndpointScript, but the
                // whole message is passed to the engine.
                if (this.Model.CurrentMessageParameters.ContainsKey(this.Model.CurrentMessageType.Name))
                {
                    msg = this.Model.CurrentMessageParameters[this.Model.CurrentMessageType.Name];
                }
                if (msg == null)
                {
                    msg = new DispatchMessage();
                    msg.Name = this.Model.CurrentMessageType.Name;
                    msg.Data = "";
                    FormDebugParameters form = new FormDebugParameters(msg);
                    form.ShowDialog();
                    this.Model.CurrentMessageParameters[this.Model.CurrentMessageType.Name] = msg;
                }


                // When the event script creates log messages... these messages are bubbled 
                // up by the scripting engine so that the form can catch them and print
                ScriptEngine.LogMessageEvent += new DM.Library.LogMessageHandler(ScriptEngine_LogMessageEvent);

                ScriptEngine.Execute(this.Model.CurrentMessageType, msg);

            }
            catch (Exception ex)
            {
                AddMessage(ex.Message);
                AddMessage(ex.StackTrace);

            }
            finally
            {
                ScriptEngine.LogMessageEvent -= new DM.Library.LogMessageHandler(ScriptEngine_LogMessageEvent);
            }
        }

        void ScriptEngine_LogMessageEvent(object sender, ScriptLogMessageArgs e)
        {
            // Forwards engine log entries to the Output pane. AddMessage marshals them onto the UI
            // thread.
            AddMessage(e.LogEntry);
        }

        private void toolStripButtonDebugParameters_Click(object sender, EventArgs e)
        {
            if (this.Model.CurrentMessageType == null) { return; }
            DispatchMessage msg = null;
            // The same per-name cache is used by the run handlers, so values edited here take
            // effect on the next run.
            if (this.Model.CurrentMessageParameters.ContainsKey(this.Model.CurrentMessageType.Name))
            {
                // The entry is created and cached before the dialog opens, so even a cancelled
                // dialog leaves a cached entry for this name. Unlike the run path, Data is not set
                // to an empty string here.
                msg = this.Model.CurrentMessageParameters[this.Model.CurrentMessageType.Name];
            }
            else
            {
                msg = new DispatchMessage();
                msg.Name = this.Model.CurrentMessageType.Name;
                this.Model.CurrentMessageParameters[this.Model.CurrentMessageType.Name] = msg;
            }
            // Allow them to update the settings... used at the developers discression
            FormDebugParameters form = new FormDebugParameters(msg);
            form.ShowDialog();

        }

        private void toolStripButtonRevert_Click(object sender, EventArgs e)
        {
            // Revert is offered only for a development version (IsActive 0) with a stored script
            // record id greater than zero; otherwise the click does nothing.
            if (this.Model.CurrentMessageType?.IsActive == 0 && this.Model.CurrentMessageType.DispatchMessageScriptId > 0)
            {
                FormRevertScript dispatchMessageTypeRevertForm = new FormRevertScript(this.Model.CurrentMessageType);
                DialogResult rv = dispatchMessageTypeRevertForm.ShowDialog(this);
                switch (rv)
                {
                    case DialogResult.Yes:
                        {
                            // Before reverting, the in-memory text is written to a Recovery folder
                            // under the application directory as "<name>.code", replacing any
                            // earlier copy with that name.
                            string recoveryFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recovery");
                            Directory.CreateDirectory(recoveryFolder);
                            File.WriteAllText(Path.Combine(recoveryFolder, this.Model.CurrentMessageType.Name + ".code"), this.Model.CurrentMessageType.Script);

                            // ReloadScripts asks for its own confirmation. If it is declined, the
                            // database is reverted but the open editors still show the old text.
                            DispatchMessageTypeAdapter.Revert(this.Model.CurrentMessageType.DispatchMessageScriptId);
                            ReloadScripts(this, new EventArgs());
                            break;
                        }
                    default: // Cancel and no
                        break;
                }
            }

        }

        private void toolStripButtonMakeProduction_Click(object sender, EventArgs e)
        {
            // Make sure the script can be compiled
            if (!this.Compile())
            {
                MessageBox.Show("Script cannot be compiled", "Compile Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Unless cancelled, set version of this script to active 1
            if (FormPublish.Show(this.Model.CurrentMessageType) == DialogResult.OK)
            {
                // Reads the published state back from the database into the in-memory script.
                RefreshUpdatedScript(this.Model.CurrentMessageType); // Updates Active state
                scriptBrowserTool.RefreshCompileStatus(this.Model.DevelopmentScripts);
            }
        }

        private void RefreshUpdatedScript(DispatchMessageType currentMessageType)
        {
            // Copies Script, Version and IsActive from the database onto the given object for each
            // script with the same name. The list itself is not replaced, and the open editor is
            // not reloaded.
            foreach (var item in DispatchMessageTypeAdapter.GetDevelopmentScripts())
            {
                if (item.Name == currentMessageType.Name)
                {
                    currentMessageType.Script = item.Script;
                    currentMessageType.Version = item.Version;
                    currentMessageType.IsActive = item.IsActive;
                    toolStripLabelState.Text = this.Model.CurrentMessageType.IsActive == 1 ? "Production" : "Development";
                }
            }
        }

        private void ReloadScripts(object sender, EventArgs e)
        {
            // Unsaved edits are dropped here without the per-tab prompt, because bars are removed
            // directly instead of through tab closing.
            if (MessageBox.Show("About to reload scripts from database. Any unsaved work will be lost. Continue ?", "Script Editor IDE",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {return;}
            // Find all the container type bars that contain active tab dock items

            var bars = new List<DevComponents.DotNetBar.Bar>();
            // Bars are collected first and removed afterwards, since removing from the manager's
            // collection while enumerating it would break the loop. Hidden document bars are
            // collected too.
            foreach (DevComponents.DotNetBar.Bar bar in this.dotNetBarManager.Bars)
            {
                if (bar.DockSide == eDockSide.Document)
                {
                    bars.Add(bar);
                }
            }

            // Remove those bars and items will get destroyed.
            foreach (var bar in bars)
                dotNetBarManager.Bars.Remove(bar);
            // The map is cleared with the bars so no entry points to a removed tab.
            this.Model.ActiveDocuments.Clear();

            RefreshScriptList();

            // The current script is taken from the reloaded list (none once it is deleted) and
            // selected in the script combo, which reopens it in a fresh editor tab.
            this.Model.CurrentMessageType = this.Model.DevelopmentScripts.SingleOrDefault(a => a.Id == this.Model.CurrentMessageType?.Id);
            cmbScriptList.SelectedItem = this.Model.CurrentMessageType;
            // The handler is called directly, so the reopen happens even when setting SelectedItem
            // does not raise it. If the current script was deleted, it is now null and the handler
            // returns at its null check.
            cmbScriptList_SelectedIndexChanged(sender, e);
        }


        void InvokeFeedback(string message)
        {
            // The delay screen belongs to the UI thread, so worker-thread messages are sent
            // through Invoke, which waits until the text is shown.
            if (this.InvokeRequired)
            {
                ThreadStart ts = () => { FormDelayScreen.ShowFeedbackMessage(message); };
                this.Invoke(ts);
            }
            else
                FormDelayScreen.ShowFeedbackMessage(message);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UI thread gets back to us when the background work has completed.
            this.Enabled = true;

            try
            {
                FormDelayScreen.HideWindow();
                // Worker errors are shown only after this initialization succeeds. If
                // initialization throws, the failure is logged as critical, shown, and the
                // application exits.
                PostStartupInitialize();
                
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                    MessageBox.Show(e.Error.StackTrace);
                }
            }
            catch (Exception ex)
            {
                FormDelayScreen.HideWindow();

                ConfigLogger.Instance.LogCritical(LogCategory, ex);
                MessageBox.Show("Cannot start: " + ex.Message, "Ail Editor",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                Application.Exit();
            }
            finally
            {
                FormDelayScreen.HideWindow();
            }
        }


        private void PostStartupInitialize()
        {
            // Initialize the scripting provider fully, prime the engine to start executing scripts
            ScriptEngine.InitializeFromAppConfig();


            if (ScriptEngine.QueueLibrary != null) ScriptEngine.QueueLibrary.Initialize();

            // RefreshScriptList below queries the database again and replaces this list.
            this.Model.DevelopmentScripts = DispatchMessageTypeAdapter.GetDevelopmentScripts();

            RefreshScriptList();

        
            // A modal, topmost dialog lists the failed and loaded DLLs whenever at least one DLL
            // failed.
            if (this.Model.FailedDlls.Count > 0) 
            {
                FormDLLInfo dllInfo = new FormDLLInfo();
                dllInfo.Model = new FormDLLInfo.DataModel();
                dllInfo.Model.BadDLLs = this.Model.FailedDlls;
                dllInfo.Model.GoodDLLs = this.Model.LoadedDlls;
                dllInfo.TopMost = true;
                dllInfo.ShowDialog(this);

            }
        }

        /// <summary>
        /// Performs the same startup steps as backgroundWorker1_DoWork, in the same order, without
        /// delay-screen messages.
        /// </summary>
        private void backgroundWorker1_DoWorkSync()
        {
            SemanticParserService.Start();

            // Ensure that the DotNetProjectResolver points to a temporary folder for fast caching of assembly type data. 
            string cachePath = ConfigurationManager.AppSettings["DLLCachePath"];
            if (string.IsNullOrEmpty(cachePath))
            {
                // The default path is TempFilePath + "TempFiles-" + user name + "=" +
                // ApplicationId, with no separator added, so TempFilePath needs a trailing
                // separator for this to be a subfolder.
                cachePath = Program.TempFilePath + @"TempFiles-" + Environment.UserName + @"=" + Program.ApplicationId;
            }
            // CreateDirectory does nothing if the folder exists. The loop below deletes only
            // top-level files; subfolders stay.
            Directory.CreateDirectory(cachePath);

            // Cleanup directory from earlier

            foreach (string file in Directory.GetFiles(cachePath, "*.*"))
                File.Delete(file);

            dotNetProjectResolver.CachePath = cachePath;


            //
            // Ready to start the thread
            //
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);


            string assemblyReferenceFolders = ConfigurationManager.AppSettings["AssemblyReferenceFolders"];
            if (!String.IsNullOrEmpty(assemblyReferenceFolders))
            {
                foreach (var folder in assemblyReferenceFolders.Split(new char[] { ',' }))
                {
                    FindAssemblies(folder);
                }
            }


            string assemblyReferences = ConfigurationManager.AppSettings["AssemblyReferences"];
            if (!String.IsNullOrEmpty(assemblyReferences))
            {
                foreach (var dll in assemblyReferences.Split(new char[] { ',' }))
                {
                    try
                    {
                        if (File.Exists(dll))
                        {
                            Assembly.LoadFile(dll);
                        }
                        else
                        {
                            dotNetProjectResolver.AddExternalReferenceForSystemAssembly(dll);
                        }
                        this.Model.LoadedDlls.Add(dll);
                    }
                    catch
                    {
                        this.Model.FailedDlls.Add(dll);
                    }
                }
            }


            dotNetProjectResolver.AddExternalReference(AppDomain.CurrentDomain.BaseDirectory + "DM.Library.dll");
            dotNetProjectResolver.AddAllAssembliesInAppDomainAsExternalReferences();

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            // Runs on the worker thread. Every exception left unhandled here arrives in
            // backgroundWorker1_RunWorkerCompleted as e.Error.
            InvokeFeedback ("Starting semantic parser service");
  
            SemanticParserService.Start();

            // Ensure that the DotNetProjectResolver points to a temporary folder for fast caching of assembly type data. 
            string cachePath = ConfigurationManager.AppSettings["DLLCachePath"];
            if (string.IsNullOrEmpty(cachePath))
            {
                cachePath = Program.TempFilePath + @"TempFiles-" + Environment.UserName + @"=" + Program.ApplicationId;
            }
            Directory.CreateDirectory(cachePath);

            // Cleanup directory from earlier

            foreach (string file in Directory.GetFiles(cachePath, "*.*"))
                File.Delete(file);

            InvokeFeedback("Starting assembly resolver");
                
            // The cache folder is emptied before the resolver is pointed at it, so type data is
            // rebuilt fresh each run.
            dotNetProjectResolver.CachePath = cachePath;

            //
            // Ready to start the thread
            //
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);


            string assemblyReferenceFolders = ConfigurationManager.AppSettings["AssemblyReferenceFolders"];
            if (!String.IsNullOrEmpty(assemblyReferenceFolders))
            {
                // Entries are split on commas without trimming, so "a, b" yields the folder " b"
                // with a leading space, which Directory.Exists then tests exactly as given.
                foreach (var folder in assemblyReferenceFolders.Split(new char[] { ',' }))
                {
                    InvokeFeedback(string.Format("Search folder {0} for assemblies", folder));
                    FindAssemblies(folder);
                }
            }


            string assemblyReferences = ConfigurationManager.AppSettings["AssemblyReferences"];
            if (!String.IsNullOrEmpty(assemblyReferences))
            {
                foreach (var dll in assemblyReferences.Split(new char[] { ',' }))
                {
                    try
                    {
                        // Existing files are loaded into the app domain; any other entry is
                        // registered with the resolver as a system assembly name. Either failure
                        // adds the entry to FailedDlls. These entries are also split without
                        // trimming.
                        if (File.Exists(dll))
                        {
                            Assembly.LoadFile(dll);
                        }
                        else
                        {
                            dotNetProjectResolver.AddExternalReferenceForSystemAssembly(dll);
                        }
                        this.Model.LoadedDlls.Add(dll);
                    }
                    catch
                    {
                        this.Model.FailedDlls.Add(dll);
                    }
                }
            }

            InvokeFeedback("Add external references: ");
            // The library DLL from the application folder is added by full path so its types are
            // always known to the editors.
            dotNetProjectResolver.AddExternalReference(AppDomain.CurrentDomain.BaseDirectory + "DM.Library.dll");
            InvokeFeedback("Building Environment");
            // Runs after all loading above, so every assembly loaded so far, including those from
            // FindAssemblies, becomes a reference.
            dotNetProjectResolver.AddAllAssembliesInAppDomainAsExternalReferences();

            InvokeFeedback("Loading scripts from the database");

        }

        private void CurrentDomain_AssemblyLoad(Object sender, AssemblyLoadEventArgs args)
        {
        }

        private Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            // Use args.Name and args.RequestingAssembly to lookup and return a compiled Assembly type
            return null;
        }

        private void toolStripButtonShowHistory_Click(object sender, EventArgs e)
        {
            if (this.Model.CurrentMessageType == null) { return; }
            DispatchMessageType msgType = this.Model.CurrentMessageType;

            // Each click opens a new history tab. It is not added to ActiveDocuments and has no
            // Tag, so the closing handlers neither prompt for it nor remove anything from the map.
            ScriptHistoryControl history = ScriptHistoryControl.CreateHistoryDocument(this.Model.CurrentMessageType);
            DockContainerItem dockItem = new DockContainerItem(msgType.Name + " history", msgType.Name + " history");
            dockItem.Control = history;
            
            // History tabs go into the same document bar as editors, created on demand.
            DevComponents.DotNetBar.Bar targetBar = GetFirstDocumentBar();
            targetBar.Items.Add(dockItem);
            if (targetBar.Visible == false)
            {
                targetBar.Visible = true;
            }
            targetBar.SelectedDockTab = targetBar.Items.IndexOf(dockItem);
            targetBar.RecalcLayout();
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            FormExportScripts form = new FormExportScripts();
            // Both script sets are read fresh from the database rather than taken from the model.
            form.DevelopmentScripts = DispatchMessageTypeAdapter.GetDevelopmentScripts();
            form.ProductionScripts = DispatchMessageTypeAdapter.GetRunningScripts();
            form.ShowDialog();
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {
            if (e.ClipRectangle.IntersectsWith(this.cmbScriptList.Bounds))
            {
                float x = 5.0f;
                // Centres a 16-pixel icon next to the combo, using integer division for the half
                // height. For a combo at Y 3 with height 22, y = 3 + 11 - 8 = 6.
                float y = (this.cmbScriptList.Bounds.Y) + ((this.cmbScriptList.Bounds.Height / 2) - 8);
                e.Graphics.DrawImage(Resources.event16x16, x, y);
            }
            
        }

        private void toolStripButtonRestart_Click(object sender, EventArgs e)
        {
            // ReloadScripts asks for its own confirmation, so the user confirms twice.
            if (MessageBox.Show("Unsaved changes will be lost.  Continue?", "Script Editor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ReloadScripts(sender, e);
            }
        }

        private void toolStripButtonDeleteScript_Click(object sender, EventArgs e)
        {
            DeleteAilScript(sender, e);
        }

        private void DeleteAilPackage(Package package)
        {
            if (MessageBox.Show("About to remove package from this configuration.  All scripts assigned will be moved to 'Not Assigned'.  Remove Package ?", "Script Editor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // After the delete, ReloadScripts rebuilds the lists once the user confirms its
                // own prompt.
                DispatchMessageAdapter.DeletePackage(package);
                ReloadScripts(this, new EventArgs());
            }
        }

        private void DeleteAilScript(object sender, EventArgs e)
        {
            if (this.Model.CurrentMessageType == null) { return; }
            if (MessageBox.Show("You might want to export this script prior to removal.  Once deleted, the script cannot be recovered, continue with delete ?", "Script Editor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Deleted by Id. ReloadScripts, if confirmed, then finds no script with that Id
                // and clears the current script.
                DispatchMessageTypeAdapter.Delete(this.Model.CurrentMessageType.Id);
                ReloadScripts(sender, e);
            }
        }

        private void buttonItemViewScript_Click(object sender, EventArgs e)
        {
            if (this.Model.CurrentMessageType == null) { return; }
            string msgTypeScript;
            ScriptDefinition scriptDefinition;

            // Builds the same wrapped source that Compile would, but from the script's stored text
            // rather than the editor. It is shown in the viewer in the script's language.
            if (this.Model.CurrentMessageType.MessageType == MessageTypeEnum.Event.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEventScript(this.Model.CurrentMessageType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (this.Model.CurrentMessageType.MessageType == MessageTypeEnum.Endpoint.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEndpointScript(this.Model.CurrentMessageType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (this.Model.CurrentMessageType.MessageType == MessageTypeEnum.EndpointModule.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEndpointModuleScript(this.Model.CurrentMessageType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (this.Model.CurrentMessageType.MessageType == MessageTypeEnum.TaskModule.ToString())
            {
                scriptDefinition = ScriptDefinition.GetTaskModuleScript(this.Model.CurrentMessageType);
                msgTypeScript = scriptDefinition.Text;
            }
            else if (this.Model.CurrentMessageType.MessageType == MessageTypeEnum.EventModule.ToString())
            {
                scriptDefinition = ScriptDefinition.GetEventModuleScript(this.Model.CurrentMessageType);
                msgTypeScript = scriptDefinition.Text;
            }
            else
            {
                scriptDefinition = ScriptDefinition.GetTaskScript(this.Model.CurrentMessageType);
                msgTypeScript = scriptDefinition.Text;
            }
            FormScriptViewer.Show(scriptDefinition.Language, msgTypeScript, null);
        }

        private void buttonItemProjectEditor_Click(object sender, EventArgs e)
        {
            // Opens the project dialog with an empty title; no selection made there is applied.
            FormSelectProject formSelectProject = new FormSelectProject("");
            formSelectProject.ShowDialog();
        }

        private void buttonItemCurrentSettings_Click(object sender, EventArgs e)
        {
            FormSelectProject formSelectProject = new FormSelectProject(Program.Title);
            formSelectProject.ShowDialog();
            // The chosen project is applied whatever result the dialog returned.
            Program.ApplyProjectSettings(formSelectProject.SelectedProject);
        }

        /// <summary>
        /// A single find/replace window is reused. DisplayDocument points it at whichever editor is
        /// shown.
        /// </summary>
        private FindReplaceForm formReplaceForm = null;

        private void buttonItemFind_Click(object sender, EventArgs e)
        {
            if (this.Model.SelectedDocument == null) return;
            // A window the user has closed is disposed, so a new one is built for the current
            // editor.
            if (formReplaceForm == null || formReplaceForm.IsDisposed)
            {
                formReplaceForm = new FindReplaceForm(this.Model.SelectedDocument.syntaxEditorScript, new FindReplaceOptions());
            }

            if (formReplaceForm.Visible == false)
            {
                // Shown modeless and owned by this form.
                formReplaceForm.Show(this);
            }

        }

        private void buttonItemGotoLine_Click(object sender, EventArgs e)
        {
            if (this.Model.SelectedDocument == null) return;
            // Modal goto dialog bound to the current editor.
            FormGotoLine formGoToLine = new FormGotoLine(this.Model.SelectedDocument.syntaxEditorScript);
            formGoToLine.ShowDialog();

        }

        private void cmbPackageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection or the ">>> Show All Scripts" string lists every script. A Package
            // lists only scripts whose PackageId matches its Id. Only the script combo is
            // filtered; the browser tree is unchanged.
            if (cmbPackageList.SelectedItem == null)
            {
                cmbScriptList.Items.Clear();
                cmbScriptList.Items.AddRange(this.Model.DevelopmentScripts.ToArray());
                return;
            }
            Package pkg = cmbPackageList.SelectedItem as Package;
            if (pkg == null)
            {
                cmbScriptList.Items.Clear();
                cmbScriptList.Items.AddRange(this.Model.DevelopmentScripts.ToArray());

            }
            else
            {
                cmbScriptList.Items.Clear();
                cmbScriptList.Items.AddRange(this.Model.DevelopmentScripts.Where(a => a.PackageId == pkg.Id).ToArray());


            }
        }


        private void buttonItemExport_Click(object sender, EventArgs e)
        {
            FormExportScripts form = new FormExportScripts();
            // Same as toolStripButtonExport_Click: both sets are read fresh from the database.
            form.DevelopmentScripts = DispatchMessageTypeAdapter.GetDevelopmentScripts();
            form.ProductionScripts = DispatchMessageTypeAdapter.GetRunningScripts();
            form.ShowDialog();
        }

        private void buttonItemImport_Click(object sender, EventArgs e)
        {
            var form = new FormImportScripts();
            // After a successful import, ReloadScripts offers to reload so the new scripts appear.
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.ReloadScripts(this, new EventArgs());
            }
        }
    }
}
