/*
 * Edits one queue connection held in Model.QueueConfig, which the caller sets before showing the
 * form. OnLoad fills the text boxes and binds the grid to Model.ParameterList, a working list. The
 * Save click copies the text and each row back into QueueConfig. A connection with no parameters
 * is treated as new and gets default values.
 */
using DevComponents.DotNetBar.Metro;
using DM.Library;
using DM.Library.Domain.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    public partial class FormQueueEditor : MetroForm
    {
        /// <summary>
        /// QueueConfig is the connection written on Save, and ParameterList is the list the grid
        /// edits.
        /// </summary>
        public class DataModel
        {
            public DataModel()
            {
                this.QueueConfig = new QueueConnection();
                this.ParameterList = new List<QueueConnectionParameter>();
            }
            public QueueConnection QueueConfig { get; set; }
            public List<QueueConnectionParameter> ParameterList { get; set; }
        }

        public FormQueueEditor()
        {
            InitializeComponent();
            this.Model = new DataModel();
        }
        public DataModel Model { get;set;}


        /// <summary>
        /// Discards any edited rows and reloads the default set.
        /// </summary>
        private void buttonMsMqDefaults_Click(object sender, EventArgs e)
        {
            this.CreateDefaultParameters();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A null or empty parameter list means a new connection, so a name already set in
            // QueueConfig is also replaced by New_Connection.
            if (this.Model.QueueConfig.Parameters == null || this.Model.QueueConfig.Parameters.Count == 0)
            {
                this.textBoxAliasName.Text = "New_Connection";
                this.textBoxServerClassLibrary.Text = "RENRITIA.Library.MessageQ.MsMqDataSource,RENRITIA.Library";
                this.textBoxClientClassLibrary.Text = "RENRITIA.Library.MessageQ.MsMqClient,RENRITIA.Library";
                this.CreateDefaultParameters();
            }
            else
            {
                // Edits go to copies of the parameters, so QueueConfig.Parameters stays
                // untouched until Save.
                this.Model.ParameterList = this.Model.QueueConfig.Parameters.Select(p => new QueueConnectionParameter { Name = p.Name, Value = p.Value }).ToList();
                this.textBoxAliasName.Text = this.Model.QueueConfig.Name;
                this.textBoxClientClassLibrary.Text = this.Model.QueueConfig.ClientClass;
                this.textBoxServerClassLibrary.Text = this.Model.QueueConfig.ServerClass;
                this.queueConnectionParameterBindingSource.DataSource = this.Model.ParameterList;
            }
        }

        private void CreateDefaultParameters()
        {
            // Clearing in place keeps the list object that Model exposes. Reassigning DataSource
            // below then makes the grid show the new rows, since a List raises no change events.
            this.Model.ParameterList.Clear();
            this.Model.ParameterList.Add(new QueueConnectionParameter { Name = "queueName", Value = "my_q_name" });
            this.Model.ParameterList.Add(new QueueConnectionParameter { Name = "queuePath", Value = "FormatName:Direct=OS:.\\private$\\my_q_name" });
            this.Model.ParameterList.Add(new QueueConnectionParameter { Name = "formatterType", Value = "Binary" });
            this.Model.ParameterList.Add(new QueueConnectionParameter { Name = "messageTypePath", Value = "msmq:label" });
            this.Model.ParameterList.Add(new QueueConnectionParameter { Name = "defaultMessage", Value = "Unknown_Message" });
            this.Model.ParameterList.Add(new QueueConnectionParameter { Name = "isTransactional", Value = "True" });

            this.queueConnectionParameterBindingSource.DataSource = this.Model.ParameterList;
        }

        /// <summary>
        /// The Save button's OK DialogResult closes a modal form after this handler.
        /// </summary>
        private void buttonSaveForm_Click(object sender, EventArgs e)
        {
            this.Model.QueueConfig.ClientClass = this.textBoxClientClassLibrary.Text;
            this.Model.QueueConfig.ServerClass = this.textBoxServerClassLibrary.Text;
            this.Model.QueueConfig.Name = this.textBoxAliasName.Text;
            // Rows are copied into fresh objects, so later edits to ParameterList don't reach
            // QueueConfig. The grid allows neither adding nor deleting rows, so only names and
            // values can change.
            this.Model.QueueConfig.Parameters.Clear();
            foreach (QueueConnectionParameter p in this.Model.ParameterList)
            {
                this.Model.QueueConfig.Parameters.Add(new QueueConnectionParameter { Name = p.Name, Value = p.Value });
            }
        }
    }
}
