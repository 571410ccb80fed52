namespace RENRITIA.ScriptEditor
{
    partial class FormRevertScript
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
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            this.syntaxEditorScript = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.buttonRevertScript = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelScriptName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // syntaxEditorScript
            // 
            this.syntaxEditorScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEditorScript.Document = document1;
            this.syntaxEditorScript.Enabled = false;
            this.syntaxEditorScript.Location = new System.Drawing.Point(12, 79);
            this.syntaxEditorScript.Name = "syntaxEditorScript";
            this.syntaxEditorScript.Size = new System.Drawing.Size(630, 258);
            this.syntaxEditorScript.TabIndex = 4;
            // 
            // buttonRevertScript
            // 
            this.buttonRevertScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRevertScript.Location = new System.Drawing.Point(486, 12);
            this.buttonRevertScript.Name = "buttonRevertScript";
            this.buttonRevertScript.Size = new System.Drawing.Size(156, 35);
            this.buttonRevertScript.TabIndex = 5;
            this.buttonRevertScript.Text = "Revert To Production";
            this.buttonRevertScript.UseVisualStyleBackColor = true;
            this.buttonRevertScript.Click += new System.EventHandler(this.buttonRevertScript_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Current Production Script";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(54, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 32);
            this.label2.TabIndex = 7;
            this.label2.Text = "Warning - you are about to delete changes for this script.  This cannot be undone.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RENRITIA.ScriptEditor.Properties.Resources.delete32x32;
            this.pictureBox1.Location = new System.Drawing.Point(14, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 32);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // labelScriptName
            // 
            this.labelScriptName.AutoSize = true;
            this.labelScriptName.Location = new System.Drawing.Point(141, 61);
            this.labelScriptName.Name = "labelScriptName";
            this.labelScriptName.Size = new System.Drawing.Size(10, 13);
            this.labelScriptName.TabIndex = 9;
            this.labelScriptName.Text = "-";
            // 
            // FormRevertScript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 349);
            this.Controls.Add(this.labelScriptName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonRevertScript);
            this.Controls.Add(this.syntaxEditorScript);
            this.Name = "FormRevertScript";
            this.Text = "Revert Development Script";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorScript;
        private System.Windows.Forms.Button buttonRevertScript;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelScriptName;
    }
}
