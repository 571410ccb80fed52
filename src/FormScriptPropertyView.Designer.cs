namespace RENRITIA.ScriptEditor
{
    partial class FormScriptPropertyView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tbScriptName = new System.Windows.Forms.TextBox();
            this.dispatchMessageTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbActive = new System.Windows.Forms.CheckBox();
            this.cbSyncMessage = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxMessageType = new System.Windows.Forms.ComboBox();
            this.errorProviderManager = new System.Windows.Forms.ErrorProvider(this.components);
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.comboPackage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAddButton = new System.Windows.Forms.Button();
            this.btnDelButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonEditSchedule = new System.Windows.Forms.Button();
            this.panelTaskProperties = new System.Windows.Forms.Panel();
            this.dtPickerTimeOfDay = new System.Windows.Forms.DateTimePicker();
            this.tbDurationBetweenInSeconds = new System.Windows.Forms.TextBox();
            this.rbExecuteAt = new System.Windows.Forms.RadioButton();
            this.cbExecuteOnStartup = new System.Windows.Forms.CheckBox();
            this.buttonHide = new System.Windows.Forms.Button();
            this.rbRepeatAt = new System.Windows.Forms.RadioButton();
            this.checkBoxUpdateService = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dispatchMessageTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderManager)).BeginInit();
            this.panelTaskProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Script Name";
            // 
            // tbScriptName
            // 
            this.tbScriptName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dispatchMessageTypeBindingSource, "Name", true));
            this.tbScriptName.Location = new System.Drawing.Point(15, 35);
            this.tbScriptName.MaxLength = 50;
            this.tbScriptName.Name = "tbScriptName";
            this.tbScriptName.Size = new System.Drawing.Size(220, 20);
            this.tbScriptName.TabIndex = 1;
            // 
            // dispatchMessageTypeBindingSource
            // 
            this.dispatchMessageTypeBindingSource.DataSource = typeof(DM.Library.Domain.DispatchMessageType);
            // 
            // tbDescription
            // 
            this.tbDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dispatchMessageTypeBindingSource, "Description", true));
            this.tbDescription.Location = new System.Drawing.Point(15, 83);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(220, 125);
            this.tbDescription.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            // 
            // cbActive
            // 
            this.cbActive.AutoSize = true;
            this.cbActive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dispatchMessageTypeBindingSource, "Active", true));
            this.cbActive.Location = new System.Drawing.Point(18, 220);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(56, 17);
            this.cbActive.TabIndex = 4;
            this.cbActive.Text = "Active";
            this.cbActive.UseVisualStyleBackColor = true;
            // 
            // cbSyncMessage
            // 
            this.cbSyncMessage.AutoSize = true;
            this.cbSyncMessage.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dispatchMessageTypeBindingSource, "IsSyncMessage", true));
            this.cbSyncMessage.Location = new System.Drawing.Point(18, 243);
            this.cbSyncMessage.Name = "cbSyncMessage";
            this.cbSyncMessage.Size = new System.Drawing.Size(200, 17);
            this.cbSyncMessage.TabIndex = 5;
            this.cbSyncMessage.Text = "Synchronous Message (Events Only)";
            this.cbSyncMessage.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(375, 327);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(110, 33);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(491, 327);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(87, 33);
            this.button2.TabIndex = 7;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Type";
            // 
            // comboBoxMessageType
            // 
            this.comboBoxMessageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMessageType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dispatchMessageTypeBindingSource, "MessageType", true));
            this.comboBoxMessageType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dispatchMessageTypeBindingSource, "MessageType", true));
            this.comboBoxMessageType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dispatchMessageTypeBindingSource, "MessageType", true));
            this.comboBoxMessageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMessageType.FormattingEnabled = true;
            this.comboBoxMessageType.Items.AddRange(new object[] {
            "Event",
            "Task",
            "Endpoint",
            "EventModule",
            "TaskModule",
            "EndpointModule"});
            this.comboBoxMessageType.Location = new System.Drawing.Point(255, 34);
            this.comboBoxMessageType.Name = "comboBoxMessageType";
            this.comboBoxMessageType.Size = new System.Drawing.Size(322, 21);
            this.comboBoxMessageType.TabIndex = 9;
            this.comboBoxMessageType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMessageType_SelectedIndexChanged);
            // 
            // errorProviderManager
            // 
            this.errorProviderManager.ContainerControl = this;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.propertyGrid1.Location = new System.Drawing.Point(255, 83);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.propertyGrid1.Size = new System.Drawing.Size(323, 194);
            this.propertyGrid1.TabIndex = 10;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // comboPackage
            // 
            this.comboPackage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPackage.FormattingEnabled = true;
            this.comboPackage.Location = new System.Drawing.Point(15, 337);
            this.comboPackage.Name = "comboPackage";
            this.comboPackage.Size = new System.Drawing.Size(247, 21);
            this.comboPackage.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 322);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Package";
            // 
            // btnAddButton
            // 
            this.btnAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddButton.Location = new System.Drawing.Point(268, 336);
            this.btnAddButton.Name = "btnAddButton";
            this.btnAddButton.Size = new System.Drawing.Size(32, 23);
            this.btnAddButton.TabIndex = 13;
            this.btnAddButton.Text = "+";
            this.btnAddButton.UseVisualStyleBackColor = true;
            this.btnAddButton.Click += new System.EventHandler(this.btnAddButton_Click);
            // 
            // btnDelButton
            // 
            this.btnDelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelButton.Location = new System.Drawing.Point(300, 336);
            this.btnDelButton.Name = "btnDelButton";
            this.btnDelButton.Size = new System.Drawing.Size(32, 23);
            this.btnDelButton.TabIndex = 14;
            this.btnDelButton.Text = "-";
            this.btnDelButton.UseVisualStyleBackColor = true;
            this.btnDelButton.Click += new System.EventHandler(this.btnDelButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(254, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Additional Configuration";
            // 
            // buttonEditSchedule
            // 
            this.buttonEditSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditSchedule.Location = new System.Drawing.Point(509, 61);
            this.buttonEditSchedule.Name = "buttonEditSchedule";
            this.buttonEditSchedule.Size = new System.Drawing.Size(69, 21);
            this.buttonEditSchedule.TabIndex = 16;
            this.buttonEditSchedule.Text = "Schedule";
            this.buttonEditSchedule.UseVisualStyleBackColor = true;
            this.buttonEditSchedule.Visible = false;
            this.buttonEditSchedule.Click += new System.EventHandler(this.buttonEditSchedule_Click);
            // 
            // panelTaskProperties
            // 
            this.panelTaskProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTaskProperties.Controls.Add(this.dtPickerTimeOfDay);
            this.panelTaskProperties.Controls.Add(this.tbDurationBetweenInSeconds);
            this.panelTaskProperties.Controls.Add(this.rbExecuteAt);
            this.panelTaskProperties.Controls.Add(this.cbExecuteOnStartup);
            this.panelTaskProperties.Controls.Add(this.buttonHide);
            this.panelTaskProperties.Controls.Add(this.rbRepeatAt);
            this.panelTaskProperties.Location = new System.Drawing.Point(256, 86);
            this.panelTaskProperties.Name = "panelTaskProperties";
            this.panelTaskProperties.Size = new System.Drawing.Size(321, 190);
            this.panelTaskProperties.TabIndex = 17;
            // 
            // dtPickerTimeOfDay
            // 
            this.dtPickerTimeOfDay.CustomFormat = "HH:mm";
            this.dtPickerTimeOfDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerTimeOfDay.Location = new System.Drawing.Point(153, 121);
            this.dtPickerTimeOfDay.Name = "dtPickerTimeOfDay";
            this.dtPickerTimeOfDay.ShowUpDown = true;
            this.dtPickerTimeOfDay.Size = new System.Drawing.Size(66, 20);
            this.dtPickerTimeOfDay.TabIndex = 22;
            // 
            // tbDurationBetweenInSeconds
            // 
            this.tbDurationBetweenInSeconds.Location = new System.Drawing.Point(136, 70);
            this.tbDurationBetweenInSeconds.Name = "tbDurationBetweenInSeconds";
            this.tbDurationBetweenInSeconds.Size = new System.Drawing.Size(83, 20);
            this.tbDurationBetweenInSeconds.TabIndex = 21;
            // 
            // rbExecuteAt
            // 
            this.rbExecuteAt.Location = new System.Drawing.Point(13, 96);
            this.rbExecuteAt.Name = "rbExecuteAt";
            this.rbExecuteAt.Size = new System.Drawing.Size(157, 27);
            this.rbExecuteAt.TabIndex = 20;
            this.rbExecuteAt.TabStop = true;
            this.rbExecuteAt.Text = "Run Task At (Time of Day)";
            this.rbExecuteAt.UseVisualStyleBackColor = true;
            this.rbExecuteAt.CheckedChanged += new System.EventHandler(this.rbExecuteAt_CheckedChanged);
            // 
            // cbExecuteOnStartup
            // 
            this.cbExecuteOnStartup.AutoSize = true;
            this.cbExecuteOnStartup.Location = new System.Drawing.Point(13, 20);
            this.cbExecuteOnStartup.Name = "cbExecuteOnStartup";
            this.cbExecuteOnStartup.Size = new System.Drawing.Size(144, 17);
            this.cbExecuteOnStartup.TabIndex = 18;
            this.cbExecuteOnStartup.Text = "Execute On System Start";
            this.cbExecuteOnStartup.UseVisualStyleBackColor = true;
            // 
            // buttonHide
            // 
            this.buttonHide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHide.Location = new System.Drawing.Point(13, 159);
            this.buttonHide.Name = "buttonHide";
            this.buttonHide.Size = new System.Drawing.Size(296, 21);
            this.buttonHide.TabIndex = 17;
            this.buttonHide.Text = "Apply Changes";
            this.buttonHide.UseVisualStyleBackColor = true;
            this.buttonHide.Click += new System.EventHandler(this.buttonHide_Click);
            // 
            // rbRepeatAt
            // 
            this.rbRepeatAt.Location = new System.Drawing.Point(13, 53);
            this.rbRepeatAt.Name = "rbRepeatAt";
            this.rbRepeatAt.Size = new System.Drawing.Size(215, 18);
            this.rbRepeatAt.TabIndex = 19;
            this.rbRepeatAt.TabStop = true;
            this.rbRepeatAt.Text = "Run task every (n) seconds";
            this.rbRepeatAt.UseVisualStyleBackColor = true;
            this.rbRepeatAt.CheckedChanged += new System.EventHandler(this.rbRepeatAt_CheckedChanged);
            // 
            // checkBoxUpdateService
            // 
            this.checkBoxUpdateService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUpdateService.AutoSize = true;
            this.checkBoxUpdateService.Checked = true;
            this.checkBoxUpdateService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdateService.Location = new System.Drawing.Point(375, 304);
            this.checkBoxUpdateService.Name = "checkBoxUpdateService";
            this.checkBoxUpdateService.Size = new System.Drawing.Size(143, 17);
            this.checkBoxUpdateService.TabIndex = 18;
            this.checkBoxUpdateService.Text = "Apply Changes to Server";
            this.checkBoxUpdateService.UseVisualStyleBackColor = true;
            // 
            // FormScriptPropertyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 370);
            this.Controls.Add(this.checkBoxUpdateService);
            this.Controls.Add(this.panelTaskProperties);
            this.Controls.Add(this.buttonEditSchedule);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnDelButton);
            this.Controls.Add(this.btnAddButton);
            this.Controls.Add(this.comboPackage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.comboBoxMessageType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.cbSyncMessage);
            this.Controls.Add(this.cbActive);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbScriptName);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScriptPropertyView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Script Properties";
            ((System.ComponentModel.ISupportInitialize)(this.dispatchMessageTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderManager)).EndInit();
            this.panelTaskProperties.ResumeLayout(false);
            this.panelTaskProperties.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbScriptName;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbActive;
        private System.Windows.Forms.CheckBox cbSyncMessage;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.BindingSource dispatchMessageTypeBindingSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxMessageType;
        private System.Windows.Forms.ErrorProvider errorProviderManager;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Button btnAddButton;
        private System.Windows.Forms.ComboBox comboPackage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnDelButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonEditSchedule;
        private System.Windows.Forms.Panel panelTaskProperties;
        private System.Windows.Forms.Button buttonHide;
        private System.Windows.Forms.TextBox tbDurationBetweenInSeconds;
        private System.Windows.Forms.RadioButton rbExecuteAt;
        private System.Windows.Forms.RadioButton rbRepeatAt;
        private System.Windows.Forms.CheckBox cbExecuteOnStartup;
        private System.Windows.Forms.DateTimePicker dtPickerTimeOfDay;
        internal System.Windows.Forms.CheckBox checkBoxUpdateService;
    }
}
