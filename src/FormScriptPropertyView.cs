/*
 * Edits one DispatchMessageType in a dialog. Show passes the form messageType.Clone(), and OnLoad
 * binds that object to the name, description, active, sync and type controls. Changing the type
 * picks which properties class the property grid shows, built from the JSON in
 * Script.Configuration, and grid edits are written back as JSON. OK validates the inputs and
 * stores the type and package on Script. Only then does Show copy Script's fields back onto the
 * caller's object. The Schedule panel edits the grid's TaskScriptProperties directly.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DM.Library;
using DM.Library.Domain;
using Newtonsoft.Json;

namespace RENRITIA.ScriptEditor
{
    public partial class FormScriptPropertyView : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Show resets it to false on every call and sets it from the checkbox only on OK, so a
        /// cancelled dialog leaves it false; being static, all instances share it.
        /// </summary>
        public static bool UpdateServiceWithSettings = false;  // stores the value that the user updates via the dialog, to use when the user saves the file.

        /// <summary>
        /// Must be set before the form loads, since OnLoad and the type handler dereference it.
        /// </summary>
        public DispatchMessageType Script { get; set; }

        /// <summary>
        /// Source list for comboPackage; add and delete replace it with a freshly loaded list.
        /// </summary>
        public List<Package> Packages { get; set; }

        public FormScriptPropertyView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Selecting index 0 ("Event") runs the type handler before the binding below sets the
            // combo to the script's own MessageType, which can run it again.
            comboBoxMessageType.SelectedIndex = 0;

            this.dispatchMessageTypeBindingSource.DataSource = Script;
            comboPackage.DataSource = Packages;
            comboPackage.DisplayMember = "Name";
            comboPackage.ValueMember = "Id";

            // A script with no PackageId gets no selection (-1), so OK stores null rather than the
            // first package.
            if (Script.PackageId.HasValue)
            {
                comboPackage.SelectedValue = Script.PackageId;
            }
            else
            {
                comboPackage.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Returns true only on OK; only the fields listed below are copied back onto messageType.
        /// </summary>
        public static bool Show(DispatchMessageType messageType)
        {
            UpdateServiceWithSettings = false;
            FormScriptPropertyView form = new FormScriptPropertyView();
            form.Script = messageType.Clone();
            form.Packages = DM.Library.DataAccess.Adapter.DispatchMessageAdapter.GetPackages();

            if (form.ShowDialog() == DialogResult.OK)
            {
                UpdateServiceWithSettings = form.checkBoxUpdateService.Checked;
                messageType.Active = form.Script.Active;
                messageType.Description = form.Script.Description;
                messageType.Id = form.Script.Id;
                messageType.Name = form.Script.Name;
                messageType.Version = form.Script.Version;
                messageType.MessageType = form.Script.MessageType;
                messageType.Configuration = form.Script.Configuration;
                messageType.IsSyncMessage = form.Script.IsSyncMessage;
                messageType.PackageId = form.Script.PackageId;
                return true;
            }
            else
                return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool hasError = false;


            if (String.IsNullOrEmpty(tbScriptName.Text))
            {
                errorProviderManager.SetError(tbScriptName, "Field is required");
                hasError = true;
            }

            // Runs before any check, so Script.Configuration is refreshed even when validation
            // fails and the dialog stays open.
            Script.Configuration = JsonConvert.SerializeObject(propertyGrid1.SelectedObject);


            // Several checks can flag tbScriptName, and each SetError replaces the previous
            // message: "my script" first gets the spaces message, then the identifier check below
            // overwrites it.
            if (tbScriptName.Text.Contains(' '))
            {
                errorProviderManager.SetError(tbScriptName, "Cannot have spaces located in the name");
                hasError = true;
            }

            if (String.IsNullOrEmpty(tbDescription.Text))
            {
                errorProviderManager.SetError(tbDescription, "Field is required");
                hasError = true;
            }

            // An empty name also fails this check, so its "Field is required" message is replaced
            // too.
            CodeDomProvider provider = CodeDomProvider.CreateProvider("C#");  // using the CodeDom check for safe variable names
            if (!provider.IsValidIdentifier(tbScriptName.Text))
            {
                errorProviderManager.SetError(tbScriptName, "Not a valid name.  Hint: Start your variable with a letter and use letters or numbers afterwards.");
                hasError = true;
            }
            provider.Dispose();


            // check that the name isn't used in another script
            if (DM.Library.DataAccess.Adapter.DispatchMessageTypeAdapter.NameExists(tbScriptName.Text))
                if (DM.Library.DataAccess.Adapter.DispatchMessageTypeAdapter.Get(tbScriptName.Text).Id != this.Script.Id)
                {
                    // A new script (Id 0) may take no used name; an existing script may keep its
                    // own.
                    errorProviderManager.SetError(tbScriptName, "Script name already defined.");
                    hasError = true;
                }

            // Stores the combo text, e.g. "TaskModule", as the type name.
            Script.MessageType = comboBoxMessageType.Text;

            // No selection clears the package; otherwise the selected Package's Id is stored.
            if (comboPackage.SelectedItem == null)
                Script.PackageId = null;
            else
            {
                Package package = comboPackage.SelectedItem as Package;
                Script.PackageId = package.Id;
            }

            // buttonOK has no DialogResult of its own (Mono closes a dialog as soon as a button
            // sets one, before this handler could reset it), so OK is set here only without
            // errors; None keeps the dialog open while errors are shown.
            this.DialogResult = hasError ? DialogResult.None : DialogResult.OK;
        }

        /// <summary>
        /// The schedule button and panel are hidden first, so only the last branch, taken by any
        /// text not matched above, shows the button again. Each branch seeds an empty Configuration
        /// with a default object's JSON, then shows a new object deserialized from that JSON in the
        /// grid.
        /// </summary>
        private void comboBoxMessageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonEditSchedule.Visible = false;
            this.panelTaskProperties.Visible = false;

            if (comboBoxMessageType.Text == MessageTypeEnum.Event.ToString())
            {
                if (string.IsNullOrEmpty(Script.Configuration))
                {
                    DispatchMessageProperties prop = new DispatchMessageProperties();
                    Script.Configuration = JsonConvert.SerializeObject(prop);
                }

                propertyGrid1.SelectedObject = JsonConvert.DeserializeObject<DispatchMessageProperties>(Script.Configuration);
            }
            else if (comboBoxMessageType.Text == MessageTypeEnum.Endpoint.ToString() || comboBoxMessageType.Text == MessageTypeEnum.EndpointModule.ToString())
            {
                if (string.IsNullOrEmpty(Script.Configuration))
                {
                    EndpointProperties prop = new EndpointProperties();
                    Script.Configuration = JsonConvert.SerializeObject(prop);
                }

                propertyGrid1.SelectedObject = JsonConvert.DeserializeObject<EndpointProperties>(Script.Configuration);
            }
            else if (comboBoxMessageType.Text == MessageTypeEnum.EventModule.ToString())
            {
                if (string.IsNullOrEmpty(Script.Configuration))
                {
                    DispatchMessageProperties prop = new DispatchMessageProperties();
                    Script.Configuration = JsonConvert.SerializeObject(prop);
                }

                propertyGrid1.SelectedObject = JsonConvert.DeserializeObject<DispatchMessageProperties>(Script.Configuration);
            }
            else
            {
                if (string.IsNullOrEmpty(Script.Configuration))
                {
                    TaskScriptProperties prop = new TaskScriptProperties();
                    Script.Configuration = JsonConvert.SerializeObject(prop);
                }
                this.buttonEditSchedule.Visible = true;
                propertyGrid1.SelectedObject = JsonConvert.DeserializeObject<TaskScriptProperties>(Script.Configuration);
            }
        }

        /// <summary>
        /// Keeps Script.Configuration in step with every grid edit, so a type change reads the
        /// latest values.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            Script.Configuration = JsonConvert.SerializeObject(propertyGrid1.SelectedObject);
        }

        private void btnAddButton_Click(object sender, EventArgs e)
        {
            // Places the popup to the left of the cursor by its default width and just below by
            // the button's height.
            FormPopupEditor editor = new FormPopupEditor(Cursor.Position.X - FormPopupEditor.DefaultWidth, Cursor.Position.Y + btnAddButton.Height);

            // The name clash test ignores case: if "Alerts" exists, entering "alerts" creates
            // nothing and gives no message.
            if(editor.ShowDialog(this) == DialogResult.OK && !String.IsNullOrEmpty(editor.EnteredText) &&
                Packages.Count(a=>a.Name.ToLower() == editor.EnteredText.ToLower()) == 0)
            {
                DM.Library.DataAccess.Adapter.DispatchMessageAdapter.CreatePackage(editor.EnteredText);
                // Clearing DataSource first makes the combo rebind to the reloaded list.
                comboPackage.DataSource = null;
                List<Package> packages = DM.Library.DataAccess.Adapter.DispatchMessageAdapter.GetPackages();
                Packages = packages;
                comboPackage.DataSource = packages;
                comboPackage.Refresh();
                // Reselects the new package by exact-case name; SingleOrDefault throws if two
                // packages share that name.
                comboPackage.SelectedItem = packages.SingleOrDefault(a => a.Name == editor.EnteredText);
            }


        }

        private void btnDelButton_Click(object sender, EventArgs e)
        {
            // Confirmation is asked before checking for a selection; with nothing selected, Yes
            // does nothing.
            if (MessageBox.Show("About to remove the package from the list, are you sure ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Package package = comboPackage.SelectedItem as Package;
                if (package == null) return;
                DM.Library.DataAccess.Adapter.DispatchMessageAdapter.DeletePackage(package);
                List<Package> packages = DM.Library.DataAccess.Adapter.DispatchMessageAdapter.GetPackages();
                Packages = packages;
                comboPackage.DataSource = packages;
                comboPackage.Refresh();
            }
        }

        /// <summary>
        /// Works as a toggle: a second click hides the panel without applying its values.
        /// </summary>
        private void buttonEditSchedule_Click(object sender, EventArgs e)
        {
            if (panelTaskProperties.Visible)
            {
                this.panelTaskProperties.Visible = false;
                return;
            }


            // The Schedule button is shown only by the task branch of the type handler, where the
            // grid holds a TaskScriptProperties.
            TaskScriptProperties props = propertyGrid1.SelectedObject as TaskScriptProperties;

            this.cbExecuteOnStartup.Checked = props.ExecuteOnStartup;

            // RunTaskAtIntervalOnly maps to the time-of-day option, where IntervalInSeconds counts
            // seconds after midnight: 3600 shows as 01:00.
            if (props.RunTaskAtIntervalOnly)
            {
                rbExecuteAt.Checked = true;
                rbRepeatAt.Checked = false;
                this.tbDurationBetweenInSeconds.Text = "";

                this.dtPickerTimeOfDay.Value = DateTime.Now.Date.Add(new TimeSpan(0, 0, props.IntervalInSeconds));
            }
            else
            {
                rbExecuteAt.Checked = false;
                rbRepeatAt.Checked = true;

                // In repeat mode the interval is shown as a plain number of seconds.
                this.tbDurationBetweenInSeconds.Text = props.IntervalInSeconds.ToString();
            }


            this.panelTaskProperties.Visible = true;
            propertyGrid1.Refresh();
        }

        /// <summary>
        /// Edits the grid object directly, so PropertyValueChanged does not fire;
        /// Script.Configuration catches up only when OK serializes the grid object.
        /// </summary>
        private void buttonHide_Click(object sender, EventArgs e)
        {
            this.panelTaskProperties.Visible = false;
            TaskScriptProperties props = propertyGrid1.SelectedObject as TaskScriptProperties;

            props.ExecuteOnStartup = this.cbExecuteOnStartup.Checked;
            props.RunTaskAtIntervalOnly = rbExecuteAt.Checked;

            {
                int dur = 0;
                Int32.TryParse(tbDurationBetweenInSeconds.Text, out dur);

                // Empty, non-numeric, zero or negative input becomes 60000: "abc" parses to 0, so
                // the interval is 60000, while "30" stays 30.
                if (dur <= 0) dur = 60000; // default intervals in seconds
                if (rbRepeatAt.Checked)
                    props.IntervalInSeconds = dur;
                else
                {
                    // Stores the picked time as seconds after midnight: 14:30 gives 52200.
                    props.IntervalInSeconds = (int)dtPickerTimeOfDay.Value.TimeOfDay.TotalSeconds;
                }
            }



            propertyGrid1.Refresh();
        }

        /// <summary>
        /// Shows the seconds box only while the repeat option is chosen.
        /// </summary>
        private void rbRepeatAt_CheckedChanged(object sender, EventArgs e)
        {
            this.tbDurationBetweenInSeconds.Visible = rbRepeatAt.Checked;
        }

        /// <summary>
        /// Shows the time picker only while the time-of-day option is chosen.
        /// </summary>
        private void rbExecuteAt_CheckedChanged(object sender, EventArgs e)
        {
            this.dtPickerTimeOfDay.Visible = rbExecuteAt.Checked;
        }
    }
}
