namespace RENRITIA.ScriptEditor
{
    partial class ScriptBrowserToolControl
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Script", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node0", 2, 2);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Package", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptBrowserToolControl));
            this.treeViewScriptBrowser = new System.Windows.Forms.TreeView();
            this.imageListDocuments = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeViewScriptBrowser
            // 
            this.treeViewScriptBrowser.AllowDrop = true;
            this.treeViewScriptBrowser.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewScriptBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewScriptBrowser.ImageIndex = 0;
            this.treeViewScriptBrowser.ImageList = this.imageListDocuments;
            this.treeViewScriptBrowser.Location = new System.Drawing.Point(0, 0);
            this.treeViewScriptBrowser.Name = "treeViewScriptBrowser";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "Script";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "Script";
            treeNode2.ImageIndex = 2;
            treeNode2.Name = "Node0";
            treeNode2.SelectedImageIndex = 2;
            treeNode2.Text = "Node0";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "Package0";
            treeNode3.Text = "Package";
            this.treeViewScriptBrowser.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.treeViewScriptBrowser.SelectedImageIndex = 0;
            this.treeViewScriptBrowser.Size = new System.Drawing.Size(527, 500);
            this.treeViewScriptBrowser.ShowNodeToolTips = true;
            this.treeViewScriptBrowser.TabIndex = 0;
            this.treeViewScriptBrowser.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewScriptBrowser_ItemDrag);
            this.treeViewScriptBrowser.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewScriptBrowser_NodeMouseDoubleClick);
            this.treeViewScriptBrowser.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewScriptBrowser_DragDrop);
            this.treeViewScriptBrowser.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewScriptBrowser_DragEnter);
            this.treeViewScriptBrowser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewScriptBrowser_KeyDown);
            // 
            // imageListDocuments
            // 
            this.imageListDocuments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDocuments.ImageStream")));
            this.imageListDocuments.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDocuments.Images.SetKeyName(0, "Package");
            this.imageListDocuments.Images.SetKeyName(1, "ScriptError");
            this.imageListDocuments.Images.SetKeyName(2, "Script");
            this.imageListDocuments.Images.SetKeyName(3, "ScriptDevelopment");
            this.imageListDocuments.Images.SetKeyName(4, "EndPointError");
            this.imageListDocuments.Images.SetKeyName(5, "EndPoint");
            this.imageListDocuments.Images.SetKeyName(6, "EndPointDevelopment");
            this.imageListDocuments.Images.SetKeyName(7, "TaskError");
            this.imageListDocuments.Images.SetKeyName(8, "Task");
            this.imageListDocuments.Images.SetKeyName(9, "TaskDevelopment");
            // 
            // ScriptBrowserToolControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewScriptBrowser);
            this.Name = "ScriptBrowserToolControl";
            this.Size = new System.Drawing.Size(527, 500);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeViewScriptBrowser;
        private System.Windows.Forms.ImageList imageListDocuments;
    }
}
