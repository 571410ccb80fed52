namespace RENRITIA.ScriptEditor
{
    partial class FormSaveContinueCancel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSaveContinueCancel));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDiscardChanges = new System.Windows.Forms.Button();
            this.buttonCancelKeepWorkOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(23, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(532, 53);
            this.label1.TabIndex = 0;
            this.label1.Text = "This script has not been saved to the database yet.   Click save to commit the changes to the database, discard to ignore changes and cancel to keep this window open.";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(153, 69);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(269, 34);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDiscardChanges
            // 
            this.buttonDiscardChanges.Location = new System.Drawing.Point(153, 109);
            this.buttonDiscardChanges.Name = "buttonDiscardChanges";
            this.buttonDiscardChanges.Size = new System.Drawing.Size(269, 34);
            this.buttonDiscardChanges.TabIndex = 2;
            this.buttonDiscardChanges.Text = "Discard - Changes";
            this.buttonDiscardChanges.UseVisualStyleBackColor = true;
            this.buttonDiscardChanges.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancelKeepWorkOpen
            // 
            this.buttonCancelKeepWorkOpen.Location = new System.Drawing.Point(153, 149);
            this.buttonCancelKeepWorkOpen.Name = "buttonCancelKeepWorkOpen";
            this.buttonCancelKeepWorkOpen.Size = new System.Drawing.Size(269, 34);
            this.buttonCancelKeepWorkOpen.TabIndex = 3;
            this.buttonCancelKeepWorkOpen.Text = "Cancel - Keep Window Open";
            this.buttonCancelKeepWorkOpen.UseVisualStyleBackColor = true;
            this.buttonCancelKeepWorkOpen.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FormSaveContinueCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 217);
            this.Controls.Add(this.buttonCancelKeepWorkOpen);
            this.Controls.Add(this.buttonDiscardChanges);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSaveContinueCancel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unsaved Work Detected";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDiscardChanges;
        private System.Windows.Forms.Button buttonCancelKeepWorkOpen;
    }
}
