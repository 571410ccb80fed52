/*
 * Edits a ServerConnection that the caller passes in. OnLoad copies its values into the text boxes
 * and the type combo and fills a list of example connection strings, and OnClosing writes the
 * edited values back into the same object. The combo's items are the
 * DbHelper.DatabaseConnectionTypeEnum values, so both the load and the write-back work with enum
 * values rather than text. Test Connection opens a connection from the current string and type and
 * shows the outcome. The arrow picture copies the selected example into the connection string box
 * and selects the type that matches its provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DM.Library.DataAccess;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;

namespace RENRITIA.ScriptEditor
{
    public class FormServerEdit : MetroForm
    {
        /// <summary>
        /// The object supplied to the constructor: OnLoad reads from it and OnClosing writes to it.
        /// </summary>
        protected ServerConnection _ConnectionInfo;
        private IContainer components;
        private GroupPanel groupPanel1;
        private Label label3;
        private Label label1;
        private ButtonX btnCloseWindow;
        private TextBox tbSchemaUser;
        private TextBox tbAilConnectionString;
        private Label label6;
        private ComboBox cmbConnectionType;
        private TextBox tbAilNodeName;
        private Label label7;
        private ButtonX btnTestConnection;
        private ButtonX btnSaveChanges;
        private ListView listViewConnectionStringTemplates;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label2;
        private PictureBox pictureBoxCopyConnectionString;

        public FormServerEdit(ServerConnection connectionInfo)
        {
            InitializeComponent();
            
            // Binding the enum values here lets OnLoad select the stored ConnectionType directly
            // as an item.
            cmbConnectionType.DataSource = Enum.GetValues(typeof(DbHelper.DatabaseConnectionTypeEnum));

            _ConnectionInfo = connectionInfo;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The base call raises Closing first, so a handler that sets e.Cancel stops the
            // write-back below.
            base.OnClosing(e);

            // Values are copied back on every uncancelled close, except through Close Window, whose
            // DialogResult is Cancel.
            if (!e.Cancel && DialogResult != DialogResult.Cancel)
            {
                _ConnectionInfo.AilNode = tbAilNodeName.Text;
                _ConnectionInfo.AilConnectionString = tbAilConnectionString.Text;
                _ConnectionInfo.SchemaUser = tbSchemaUser.Text;
                _ConnectionInfo.ConnectionType = (DbHelper.DatabaseConnectionTypeEnum)cmbConnectionType.SelectedItem;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Each row holds a name, an example string and a provider name, in that column order.
            // The copy handler reads the last two by index.
            listViewConnectionStringTemplates.Items.Add("Compact Edition (CE)")
                .SubItems.AddRange(new string[] { "Data Source=..\\AilDb.sdf;Max Database Size=4000;Persist Security Info=False;", "System.Data.SqlServerCe.4.0" });
            listViewConnectionStringTemplates.Items.Add("SQL Standard")
                .SubItems.AddRange(new string[] { "Data Source=localhost;Initial Catalog=AilDb;User Id=ail;Password=ailpass;", "System.Data.SqlClient" });
            listViewConnectionStringTemplates.Items.Add("SQL Trusted")
                .SubItems.AddRange(new string[] { "Data Source=localhost;Initial Catalog=AilDb;Trusted_Connection=True;", "System.Data.SqlClient" });

            listViewConnectionStringTemplates.Items.Add("Oracle TNS")
                .SubItems.AddRange(new string[] { "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=oracle-host.example)(PORT=1523))(CONNECT_DATA=(SID=ORCL))); User Id = <user>; Password = <password>;", "System.Data.OracleClient" });

            // Controls are filled on load rather than in the constructor, so they show the
            // object's values when the form first appears.
            tbAilNodeName.Text = _ConnectionInfo.AilNode;
            tbAilConnectionString.Text = _ConnectionInfo.AilConnectionString;
            tbSchemaUser.Text = _ConnectionInfo.SchemaUser;
            cmbConnectionType.SelectedItem = _ConnectionInfo.ConnectionType;
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                DbHelper.DatabaseConnectionTypeEnum provider;
                // The combo's text is the enum name, so parsing recovers the selected value. If
                // parsing fails, provider keeps the enum's default value.
                Enum.TryParse(cmbConnectionType.Text, out provider);

                // The using block disposes the connection once Open succeeds. A failure in
                // GetConnection or Open goes to the catch, and its message is shown.
                using (DbConnection conn = DbHelper.GetConnection(tbAilConnectionString.Text, provider))
                {
                    conn.Open();
                }
                MessageBox.Show("Connected !");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Save has DialogResult OK, so clicking it closes the form and OnClosing copies the
        /// values.
        /// </summary>
        private void btnSaveChanges_Click(object sender, EventArgs e)
        { }

        private void listViewConnectionStringTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewConnectionStringTemplates.SelectedItems.Count == 0)
                return;

            DataSourceConnection selectedConnection = listViewConnectionStringTemplates.SelectedItems[0].Tag as DataSourceConnection;

            // Handling ends here when the item's Tag is null or is not a DataSourceConnection.
            if (selectedConnection == null)
                return;

            var connFrm = new FormConnectionEditor();
            connFrm.Model.CurrentConnectionStringSetting = selectedConnection.GetConnectionStringSetting();
            // The selected connection receives the edited setting only when the editor returns OK.
            if(connFrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                selectedConnection.SetConnectionString(connFrm.Model.CurrentConnectionStringSetting);
        }

        private void pictureBoxCopyConnectionString_Click(object sender, EventArgs e)
        {
            if (listViewConnectionStringTemplates.SelectedItems.Count == 0)
                return;
            // SubItems[1] is the Example column and SubItems[2] the provider. For "SQL Trusted"
            // the box gets its string, and the type that GetProviderName maps to
            // "System.Data.SqlClient" is selected. First throws if no type matches.
            tbAilConnectionString.Text = listViewConnectionStringTemplates.SelectedItems[0].SubItems[1].Text;
            // The combo holds enum values, so the type whose provider name the template gives is selected.
            cmbConnectionType.SelectedItem = Enum.GetValues(typeof(DbHelper.DatabaseConnectionTypeEnum)).Cast<DbHelper.DatabaseConnectionTypeEnum>()
                .First(type => DbHelper.GetProviderName(type) == listViewConnectionStringTemplates.SelectedItems[0].SubItems[2].Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Close Window and Save carry DialogResult Cancel and OK, so either one closes the form
        /// with that result.
        /// </summary>
        private void InitializeComponent()
        {
            groupPanel1 = new GroupPanel();
            pictureBoxCopyConnectionString = new PictureBox();
            label2 = new Label();
            listViewConnectionStringTemplates = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            tbAilNodeName = new TextBox();
            label7 = new Label();
            cmbConnectionType = new ComboBox();
            label6 = new Label();
            tbSchemaUser = new TextBox();
            tbAilConnectionString = new TextBox();
            label3 = new Label();
            label1 = new Label();
            btnCloseWindow = new ButtonX();
            btnTestConnection = new ButtonX();
            btnSaveChanges = new ButtonX();
            groupPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBoxCopyConnectionString).BeginInit();
            SuspendLayout();
            // 
            // groupPanel1
            // 
            groupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupPanel1.BackColor = Color.White;
            groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel1.Controls.Add(pictureBoxCopyConnectionString);
            groupPanel1.Controls.Add(label2);
            groupPanel1.Controls.Add(listViewConnectionStringTemplates);
            groupPanel1.Controls.Add(tbAilNodeName);
            groupPanel1.Controls.Add(label7);
            groupPanel1.Controls.Add(cmbConnectionType);
            groupPanel1.Controls.Add(label6);
            groupPanel1.Controls.Add(tbSchemaUser);
            groupPanel1.Controls.Add(tbAilConnectionString);
            groupPanel1.Controls.Add(label3);
            groupPanel1.Controls.Add(label1);
            groupPanel1.DisabledBackColor = Color.Empty;
            groupPanel1.Location = new Point(7, 2);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new Size(751, 354);
            groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 1;
            groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 1;
            groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 1;
            groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 1;
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.CornerType = eCornerType.Rounded;
            groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel1.TabIndex = 0;
            // 
            // pictureBoxCopyConnectionString
            // 
            pictureBoxCopyConnectionString.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBoxCopyConnectionString.BackColor = Color.White;
            pictureBoxCopyConnectionString.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxCopyConnectionString.ForeColor = Color.Black;
            pictureBoxCopyConnectionString.Image = RENRITIA.ScriptEditor.Properties.Resources.arrow_return_up_left;
            pictureBoxCopyConnectionString.Location = new Point(700, 106);
            pictureBoxCopyConnectionString.Name = "pictureBoxCopyConnectionString";
            pictureBoxCopyConnectionString.Size = new Size(26, 26);
            pictureBoxCopyConnectionString.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCopyConnectionString.TabIndex = 14;
            pictureBoxCopyConnectionString.TabStop = false;
            pictureBoxCopyConnectionString.Click += new EventHandler(pictureBoxCopyConnectionString_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.ForeColor = Color.Black;
            label2.Location = new Point(15, 133);
            label2.Name = "label2";
            label2.Size = new Size(151, 13);
            label2.TabIndex = 13;
            label2.Text = "Example Connection Strings";
            // 
            // listViewConnectionStringTemplates
            // 
            listViewConnectionStringTemplates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewConnectionStringTemplates.BackColor = Color.White;
            listViewConnectionStringTemplates.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            listViewConnectionStringTemplates.ForeColor = Color.Black;
            listViewConnectionStringTemplates.FullRowSelect = true;
            listViewConnectionStringTemplates.Location = new Point(18, 149);
            listViewConnectionStringTemplates.Name = "listViewConnectionStringTemplates";
            listViewConnectionStringTemplates.Size = new Size(708, 186);
            listViewConnectionStringTemplates.TabIndex = 12;
            listViewConnectionStringTemplates.UseCompatibleStateImageBehavior = false;
            listViewConnectionStringTemplates.View = View.Details;
            listViewConnectionStringTemplates.SelectedIndexChanged += new EventHandler(listViewConnectionStringTemplates_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Name";
            columnHeader1.Width = 88;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Example";
            columnHeader2.Width = 295;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Provider Name";
            columnHeader3.Width = 124;
            // 
            // tbAilNodeName
            // 
            tbAilNodeName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbAilNodeName.BackColor = Color.White;
            tbAilNodeName.ForeColor = Color.Black;
            tbAilNodeName.Location = new Point(20, 20);
            tbAilNodeName.Name = "tbAilNodeName";
            tbAilNodeName.Size = new Size(706, 22);
            tbAilNodeName.TabIndex = 11;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.ForeColor = Color.Black;
            label7.Location = new Point(15, 4);
            label7.Name = "label7";
            label7.Size = new Size(274, 13);
            label7.TabIndex = 10;
            label7.Text = "Service Location (http://somehost.domain.com:8000)";
            // 
            // cmbConnectionType
            // 
            cmbConnectionType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbConnectionType.BackColor = Color.White;
            cmbConnectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbConnectionType.ForeColor = Color.Black;
            cmbConnectionType.FormattingEnabled = true;
            cmbConnectionType.Location = new Point(20, 61);
            cmbConnectionType.Name = "cmbConnectionType";
            cmbConnectionType.Size = new Size(552, 21);
            cmbConnectionType.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.ForeColor = Color.Black;
            label6.Location = new Point(15, 45);
            label6.Name = "label6";
            label6.Size = new Size(92, 13);
            label6.TabIndex = 8;
            label6.Text = "Connection Type";
            // 
            // tbSchemaUser
            // 
            tbSchemaUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbSchemaUser.BackColor = Color.White;
            tbSchemaUser.ForeColor = Color.Black;
            tbSchemaUser.Location = new Point(578, 61);
            tbSchemaUser.Name = "tbSchemaUser";
            tbSchemaUser.Size = new Size(148, 22);
            tbSchemaUser.TabIndex = 7;
            // 
            // tbAilConnectionString
            // 
            tbAilConnectionString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbAilConnectionString.BackColor = Color.White;
            tbAilConnectionString.ForeColor = Color.Black;
            tbAilConnectionString.Location = new Point(20, 108);
            tbAilConnectionString.Name = "tbAilConnectionString";
            tbAilConnectionString.Size = new Size(674, 22);
            tbAilConnectionString.TabIndex = 5;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(575, 45);
            label3.Name = "label3";
            label3.Size = new Size(72, 13);
            label3.TabIndex = 2;
            label3.Text = "Schema User";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.Black;
            label1.Location = new Point(15, 92);
            label1.Name = "label1";
            label1.Size = new Size(101, 13);
            label1.TabIndex = 0;
            label1.Text = "Connection String";
            // 
            // btnCloseWindow
            // 
            btnCloseWindow.AccessibleRole = AccessibleRole.PushButton;
            btnCloseWindow.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCloseWindow.ColorTable = eButtonColor.OrangeWithBackground;
            btnCloseWindow.DialogResult = DialogResult.Cancel;
            btnCloseWindow.Location = new Point(650, 362);
            btnCloseWindow.Name = "btnCloseWindow";
            btnCloseWindow.Size = new Size(107, 27);
            btnCloseWindow.Style = eDotNetBarStyle.StyleManagerControlled;
            btnCloseWindow.TabIndex = 1;
            btnCloseWindow.Text = "Close Window";
            // 
            // btnTestConnection
            // 
            btnTestConnection.AccessibleRole = AccessibleRole.PushButton;
            btnTestConnection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnTestConnection.ColorTable = eButtonColor.OrangeWithBackground;
            btnTestConnection.Location = new Point(7, 362);
            btnTestConnection.Name = "btnTestConnection";
            btnTestConnection.Size = new Size(144, 27);
            btnTestConnection.Style = eDotNetBarStyle.StyleManagerControlled;
            btnTestConnection.TabIndex = 2;
            btnTestConnection.Text = "Test Connection";
            btnTestConnection.Click += new EventHandler(btnTestConnection_Click);
            // 
            // btnSaveChanges
            // 
            btnSaveChanges.AccessibleRole = AccessibleRole.PushButton;
            btnSaveChanges.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSaveChanges.ColorTable = eButtonColor.OrangeWithBackground;
            btnSaveChanges.DialogResult = DialogResult.OK;
            btnSaveChanges.Location = new Point(508, 362);
            btnSaveChanges.Name = "btnSaveChanges";
            btnSaveChanges.Size = new Size(136, 27);
            btnSaveChanges.Style = eDotNetBarStyle.StyleManagerControlled;
            btnSaveChanges.TabIndex = 3;
            btnSaveChanges.Text = "Save";
            btnSaveChanges.Click += new EventHandler(btnSaveChanges_Click);
            // 
            // FormServerEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 391);
            ControlBox = false;
            Controls.Add(btnSaveChanges);
            Controls.Add(btnTestConnection);
            Controls.Add(btnCloseWindow);
            Controls.Add(groupPanel1);
            DoubleBuffered = true;
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Name = "FormServerEdit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AiL Server Configuration";
            groupPanel1.ResumeLayout(false);
            groupPanel1.PerformLayout();
            ((ISupportInitialize)pictureBoxCopyConnectionString).EndInit();
            ResumeLayout(false);
        }
    }
}
