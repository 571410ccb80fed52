/*
 * A Windows Forms control that hosts one syntax editor for a message type's script and tracks
 * whether that script differs from its last saved text. DisplayScriptType picks a script
 * definition from the message type's kind and loads it into the editor. Each text change copies
 * the editor text into Model.CurrentMessageType.Script and raises ModelIsDirty.
 * NotifyCurrentScriptIsSaved resets the saved baseline and raises ModelIsDirty again.
 * Model.CurrentMessageType must be set before text changes or GetCurrentScript, because both
 * dereference it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.CSharp;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom;
using ActiproSoftware.SyntaxEditor.Addons.VB;
using BitFactory.Logging;
using DM.Library;
using DM.Library.Domain;

namespace RENRITIA.ScriptEditor
{
    public class ScriptEditorControl : UserControl
    {

        public DataModel Model { get; set; }


        protected DotNetProjectResolver dotNetProjectResolver { get; set; }

        /// <summary>
        /// Raised with this control as sender whenever the editor receives focus.
        /// </summary>
        public event EventHandler<EventArgs> ActiveControlSelected;
        

        public class ModelDirtyEventArgs : EventArgs
        {
            public DataModel Model { get; set; }

        }

        public event EventHandler<ModelDirtyEventArgs> ModelIsDirty;

        private Form parentForm;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
        }

        public ScriptEditorControl(DotNetProjectResolver dotNetProjectResolver)
        {
            Model = new DataModel();

            this.dotNetProjectResolver = dotNetProjectResolver;

            InitializeComponent();


            // Removing before adding keeps exactly one subscription of this handler, even if these
            // lines run again.
            syntaxEditorScript.GotFocus -= new EventHandler(SyntaxEditorScript_GotFocus);
            syntaxEditorScript.GotFocus += new EventHandler(SyntaxEditorScript_GotFocus);

        }

        private void SyntaxEditorScript_GotFocus(object sender, System.EventArgs e)
        {
            Trace.WriteLine("******************************************************* ACTIVE SCRIPT **");
            if (ActiveControlSelected != null)
            {
                ActiveControlSelected(this, new EventArgs());
            }

        }

        public void DisplayScriptType(DispatchMessageType messageType)
        {
            syntaxEditorScript.Enabled = true;
            ScriptDefinition scriptDefinition;
            // MessageType is compared with the enum member names as strings. Any other value,
            // including null, falls through to the task script.
            if (messageType.MessageType == MessageTypeEnum.Event.ToString())
                scriptDefinition = ScriptDefinition.GetEventScript(messageType);
            else
            if (messageType.MessageType == MessageTypeEnum.Endpoint.ToString())
                scriptDefinition = ScriptDefinition.GetEndpointScript(messageType);
            else
            if (messageType.MessageType == MessageTypeEnum.EventModule.ToString())
                scriptDefinition = ScriptDefinition.GetEventModuleScript(messageType);
            else
            if (messageType.MessageType == MessageTypeEnum.TaskModule.ToString())
                scriptDefinition = ScriptDefinition.GetTaskModuleScript(messageType);
            else
            if (messageType.MessageType == MessageTypeEnum.EndpointModule.ToString())
                scriptDefinition = ScriptDefinition.GetEndpointModuleScript(messageType);
            else
                scriptDefinition = ScriptDefinition.GetTaskScript(messageType);

            SyntaxLanguage scriptLanguage;

            // Every language other than C# gets the VB syntax language.
            if (scriptDefinition.Language == ScriptLanguageEnum.CSharp)
                scriptLanguage = new CSharpSyntaxLanguage();
            else
                scriptLanguage = new VBSyntaxLanguage();

            // Counts carriage returns in the header. For example, "a\r\nb\r\n" has length 6, and 4
            // once the \r characters are removed, so the count is 2.
            Model.LinesInHeader = scriptDefinition.Header.Length - scriptDefinition.Header.Replace("\r", string.Empty).Length;

            // For a message type named Order with a C# script, this gives "Order.cs".
            syntaxEditorScript.Document.Filename = string.Format("{0}.{1}", messageType.Name,
                (scriptDefinition.Language == ScriptLanguageEnum.CSharp ? "cs" : "vb")) ;
            syntaxEditorScript.Document.Language = scriptLanguage;
            syntaxEditorScript.Document.LanguageData = dotNetProjectResolver;


            // Header and footer are set apart from Text, so Text holds only the editable body.
            syntaxEditorScript.Document.HeaderText = scriptDefinition.Header;
            syntaxEditorScript.Document.Text = scriptDefinition.Body;
            syntaxEditorScript.Document.FooterText = scriptDefinition.Footer;
            syntaxEditorScript.LineNumberMarginVisible = true;
            syntaxEditorScript.Document.Outlining.Mode = OutliningMode.Automatic;
            // Reparses after language, resolver and text have all changed, so parsing sees the new
            // content.
            syntaxEditorScript.Document.Reparse();

        }

        internal string GetCurrentScript()
        {
            // Overwrites the model's script with the editor text before returning it.
            Model.CurrentMessageType.Script = syntaxEditorScript.Text;
            return this.Model.CurrentMessageType.Script;
        }

        internal void SelectLineNumber(int targetLineNumber)
        {
            // A failed navigation is shown in a message box instead of being thrown to the caller.
            // Focus moves only if GoToLine succeeded.
            try
            {
                syntaxEditorScript.SelectedView.GoToLine(targetLineNumber);
                syntaxEditorScript.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Holds the message type being edited plus a snapshot of its script. IsDirty compares the
        /// live script against that snapshot.
        /// </summary>
        public class DataModel
        {

            private DispatchMessageType _CurrentMessageType;

            public long LinesInHeader { get; set; }

            public string OriginalScript
            {
                get;
                protected set;
            }

            public DispatchMessageType CurrentMessageType
            {
                get
                {
                    return _CurrentMessageType;
                }
                set
                {
                    // Assigning a message type captures its current script as the clean baseline.
                    // Assigning null keeps the old baseline.
                    _CurrentMessageType = value;
                    if (_CurrentMessageType != null)
                        OriginalScript = _CurrentMessageType.Script;
                }
            }

            public bool IsDirty
            {
                get
                {
                    // Uses string equality, and throws if no message type has been assigned.
                    return (OriginalScript != _CurrentMessageType.Script);
                }
            }

            internal void RefreshOriginalScriptFromCurrent()
            {
                OriginalScript = _CurrentMessageType.Script;
            }
        }

        private void syntaxEditorScript_TextChanged(object sender, EventArgs e)
        {
            Model.CurrentMessageType.Script = syntaxEditorScript.Document.Text;
            // Raised on every edit, whether or not the text now differs from the baseline.
            // Subscribers should read Model.IsDirty.
            ModelIsDirty?.Invoke(this, new ModelDirtyEventArgs() { Model = this.Model });
        }

        internal void NotifyCurrentScriptIsSaved()
        {
            // After this, the baseline equals the current script, so IsDirty is false. The event
            // lets listeners update their dirty state.
            this.Model.RefreshOriginalScriptFromCurrent();
            ModelIsDirty?.Invoke(this, new ModelDirtyEventArgs() { Model = this.Model });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;


        public ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorScript;
        private void InitializeComponent()
        {
            this.syntaxEditorScript = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.SuspendLayout();
            // 
            // syntaxEditorScript
            // 
            this.syntaxEditorScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syntaxEditorScript.Document = new ActiproSoftware.SyntaxEditor.Document();
            this.syntaxEditorScript.Location = new System.Drawing.Point(0, 0);
            this.syntaxEditorScript.Name = "syntaxEditorScript";
            this.syntaxEditorScript.Size = new System.Drawing.Size(687, 476);
            this.syntaxEditorScript.TabIndex = 3;
            this.syntaxEditorScript.TextChanged += new System.EventHandler(this.syntaxEditorScript_TextChanged);
            // 
            // ScriptEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.syntaxEditorScript);
            this.Name = "ScriptEditorControl";
            this.Size = new System.Drawing.Size(687, 476);
            this.ResumeLayout(false);

        }
    }
}
