namespace RENRITIA.ScriptEditor
{
    partial class FormImportScripts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonSelectImportFile;
        private System.Windows.Forms.Label labelImportFileName;
        private System.Windows.Forms.TreeView treeViewImportScripts;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label labelScriptView;
        private System.Windows.Forms.ImageList imageListDocuments;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportScripts));
            this.buttonSelectImportFile = new System.Windows.Forms.Button();
            this.labelImportFileName = new System.Windows.Forms.Label();
            this.treeViewImportScripts = new System.Windows.Forms.TreeView();
            this.imageListDocuments = new System.Windows.Forms.ImageList(this.components);
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.labelScriptView = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSelectImportFile
            // 
            this.buttonSelectImportFile.Location = new System.Drawing.Point(12, 13);
            this.buttonSelectImportFile.Name = "buttonSelectImportFile";
            this.buttonSelectImportFile.Size = new System.Drawing.Size(124, 23);
            this.buttonSelectImportFile.TabIndex = 0;
            this.buttonSelectImportFile.Text = "Select Import File";
            this.buttonSelectImportFile.UseVisualStyleBackColor = true;
            this.buttonSelectImportFile.Click += new System.EventHandler(this.buttonSelectImportFile_Click);
            // 
            // labelImportFileName
            // 
            this.labelImportFileName.AutoSize = true;
            this.labelImportFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelImportFileName.Location = new System.Drawing.Point(144, 18);
            this.labelImportFileName.Name = "labelImportFileName";
            this.labelImportFileName.Size = new System.Drawing.Size(12, 15);
            this.labelImportFileName.TabIndex = 1;
            this.labelImportFileName.Text = "-";
            // 
            // treeViewImportScripts
            // 
            this.treeViewImportScripts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewImportScripts.CheckBoxes = true;
            this.treeViewImportScripts.ImageIndex = 0;
            this.treeViewImportScripts.ImageList = this.imageListDocuments;
            this.treeViewImportScripts.Location = new System.Drawing.Point(12, 42);
            this.treeViewImportScripts.Name = "treeViewImportScripts";
            this.treeViewImportScripts.SelectedImageIndex = 0;
            this.treeViewImportScripts.Size = new System.Drawing.Size(183, 419);
            this.treeViewImportScripts.TabIndex = 2;
            this.treeViewImportScripts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewImportScripts_AfterSelect);
            // 
            // imageListDocuments
            // 
            this.imageListDocuments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDocuments.ImageStream")));
            this.imageListDocuments.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDocuments.Images.SetKeyName(0, "Package");
            this.imageListDocuments.Images.SetKeyName(1, "Script");
            this.imageListDocuments.Images.SetKeyName(2, "UnchangedScript");
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonImport.Location = new System.Drawing.Point(529, 469);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(136, 23);
            this.buttonImport.TabIndex = 3;
            this.buttonImport.Text = "Import Scripts";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImportScripts_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(666, 469);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "export.pririvia";
            this.openFileDialog.Filter = "PririVia Export Files|*.pririvia";
            this.openFileDialog.Title = "Import PririVia Scripts";
            // 
            // labelScriptView
            // 
            this.labelScriptView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelScriptView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelScriptView.Location = new System.Drawing.Point(201, 42);
            this.labelScriptView.Name = "labelScriptView";
            this.labelScriptView.Size = new System.Drawing.Size(541, 419);
            this.labelScriptView.TabIndex = 6;
            // 
            // FormImportScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 500);
            this.Controls.Add(this.labelScriptView);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.treeViewImportScripts);
            this.Controls.Add(this.labelImportFileName);
            this.Controls.Add(this.buttonSelectImportFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = LogCategory;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Scripts";
            this.Load += new System.EventHandler(this.FormImportScripts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
