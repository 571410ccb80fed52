namespace RENRITIA.ScriptEditor
{
    partial class FormQueueEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonCancelForm;
        private System.Windows.Forms.Button buttonSaveForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAliasName;
        private System.Windows.Forms.TextBox textBoxServerClassLibrary;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxClientClassLibrary;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataQueueProperties;
        private System.Windows.Forms.BindingSource queueConnectionParameterBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancelForm = new System.Windows.Forms.Button();
            this.buttonSaveForm = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAliasName = new System.Windows.Forms.TextBox();
            this.textBoxServerClassLibrary = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxClientClassLibrary = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dataQueueProperties = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.queueConnectionParameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataQueueProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.queueConnectionParameterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancelForm
            // 
            this.buttonCancelForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelForm.Location = new System.Drawing.Point(594, 464);
            this.buttonCancelForm.Name = "buttonCancelForm";
            this.buttonCancelForm.Size = new System.Drawing.Size(155, 35);
            this.buttonCancelForm.TabIndex = 0;
            this.buttonCancelForm.Text = "Cancel";
            this.buttonCancelForm.UseVisualStyleBackColor = true;
            // 
            // buttonSaveForm
            // 
            this.buttonSaveForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSaveForm.Location = new System.Drawing.Point(433, 464);
            this.buttonSaveForm.Name = "buttonSaveForm";
            this.buttonSaveForm.Size = new System.Drawing.Size(155, 35);
            this.buttonSaveForm.TabIndex = 1;
            this.buttonSaveForm.Text = "Save";
            this.buttonSaveForm.UseVisualStyleBackColor = true;
            this.buttonSaveForm.Click += new System.EventHandler(this.buttonSaveForm_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Name (Alias name used in scripting)";
            // 
            // textBoxAliasName
            // 
            this.textBoxAliasName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAliasName.Location = new System.Drawing.Point(16, 30);
            this.textBoxAliasName.Name = "textBoxAliasName";
            this.textBoxAliasName.Size = new System.Drawing.Size(733, 20);
            this.textBoxAliasName.TabIndex = 3;
            // 
            // textBoxServerClassLibrary
            // 
            this.textBoxServerClassLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxServerClassLibrary.Location = new System.Drawing.Point(16, 80);
            this.textBoxServerClassLibrary.Name = "textBoxServerClassLibrary";
            this.textBoxServerClassLibrary.Size = new System.Drawing.Size(733, 20);
            this.textBoxServerClassLibrary.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Server Class Library";
            // 
            // textBoxClientClassLibrary
            // 
            this.textBoxClientClassLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxClientClassLibrary.Location = new System.Drawing.Point(16, 131);
            this.textBoxClientClassLibrary.Name = "textBoxClientClassLibrary";
            this.textBoxClientClassLibrary.Size = new System.Drawing.Size(733, 20);
            this.textBoxClientClassLibrary.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Client Class Library";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Queue Properties";
            // 
            // dataQueueProperties
            // 
            this.dataQueueProperties.AllowUserToAddRows = false;
            this.dataQueueProperties.AllowUserToDeleteRows = false;
            this.dataQueueProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataQueueProperties.AutoGenerateColumns = false;
            this.dataQueueProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataQueueProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn});
            this.dataQueueProperties.DataSource = this.queueConnectionParameterBindingSource;
            this.dataQueueProperties.Location = new System.Drawing.Point(16, 195);
            this.dataQueueProperties.Name = "dataQueueProperties";
            this.dataQueueProperties.Size = new System.Drawing.Size(733, 254);
            this.dataQueueProperties.TabIndex = 9;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 200F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 200;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            this.valueDataGridViewTextBoxColumn.HeaderText = "Value";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            // 
            // queueConnectionParameterBindingSource
            // 
            this.queueConnectionParameterBindingSource.DataSource = typeof(DM.Library.Domain.Configuration.QueueConnectionParameter);
            // 
            // FormQueueEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 511);
            this.Controls.Add(this.dataQueueProperties);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxClientClassLibrary);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxServerClassLibrary);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxAliasName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonSaveForm);
            this.Controls.Add(this.buttonCancelForm);
            this.DoubleBuffered = true;
            this.Name = "FormQueueEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Queue Connection";
            ((System.ComponentModel.ISupportInitialize)(this.dataQueueProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queueConnectionParameterBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
