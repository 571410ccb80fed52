/*
 * Tree browser that lists packages with their scripts beneath them, plus a "<<Not Assigned>>" root
 * for scripts whose PackageId is null. PopulateModel rebuilds the tree, while RefreshCompileStatus
 * and GetIcon later update each script node's icon and tooltip from its compile errors and active
 * flag. Nodes are found again through the Package or DispatchMessageType held in their Tag.
 * Clicks, renames and key presses are passed to subscribers through events. Dragging a script node
 * onto a package node saves the new PackageId straight away.
 */
using DM.Library;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    public partial class ScriptBrowserToolControl : UserControl
    {
        /// <summary>
        /// Indices into imageListDocuments; they must follow the key order set in the designer.
        /// </summary>
        const int Package_Icon = 0;
        const int Script_Error_Icon = 1;
        const int Script_Production_Icon = 2;
        const int Script_Development_Icon = 3;

        public event EventHandler<SelectedScriptEventArgs> OnSelectedScript;
        /// <summary>
        /// The rename events pass NodeLabelEditEventArgs unchanged, so subscribers can read Label
        /// and set CancelEdit to reject a name.
        /// </summary>
        public event EventHandler<NodeLabelEditEventArgs> OnPackageNameChanged;
        public event EventHandler<NodeLabelEditEventArgs> OnDispatchMessageTypeNameChanged;
        public event EventHandler<KeyEventArgs> OnKeyDownEvent;



        public bool UseCheckboxes{ get => treeViewScriptBrowser.CheckBoxes; set => treeViewScriptBrowser.CheckBoxes = value; }
        public ScriptBrowserToolControl()
        {
            InitializeComponent();

            if (this.DesignMode)
                return;

            treeViewScriptBrowser.NodeMouseClick += TreeViewScriptBrowser_NodeMouseClick;
            treeViewScriptBrowser.AfterLabelEdit += TreeViewScriptBrowser_AfterLabelEdit;
            // Every node can be renamed, but the unassigned root has no Tag, so its edits raise no
            // event.
            treeViewScriptBrowser.LabelEdit = true;
            treeViewScriptBrowser.CheckBoxes = this.UseCheckboxes;

           
        }

        private void TreeViewScriptBrowser_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node == null) return;
            if(e.Node.Tag is Package)
            {
                OnPackageNameChanged?.Invoke(sender, e);
                return;
            }

            if(e.Node.Tag is DispatchMessageType)
            {
                OnDispatchMessageTypeNameChanged?.Invoke(sender, e);
                return;
            }
        }

        private void TreeViewScriptBrowser_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                var chosenScript = e.Node.Tag as DispatchMessageType;
                if (chosenScript != null)
                {
                    OnSelectedScript?.Invoke(this, new SelectedScriptEventArgs() { Script = chosenScript });
                }
            }
        }

        private void TreeViewScriptBrowser_MouseDown(object sender, MouseEventArgs e)
        {
            treeViewScriptBrowser.DoDragDrop(this, DragDropEffects.Move);
            base.OnMouseDown(e);
        }


        /// <summary>
        /// Task and endpoint kinds use the image slots 7-9 and 4-6, and any other messageType,
        /// matched case-sensitively, gets the script icons. For example, an Endpoint without errors
        /// that is not in production gives 6 (EndPointDevelopment), and a Task with errors gives 7
        /// whatever isProduction is.
        /// </summary>
        public int GetIcon(bool compileErrors, bool isProduction, string messageType)
        {
            switch (messageType)
            {
                case "TaskModule":
                case "Task":
                    if (compileErrors)
                    {
                        return 7;
                    }
                    return isProduction ? 8 : 9;
                
                case "EndpointModule":
                case "Endpoint":
                    if (!compileErrors)
                    {
                        return isProduction ? 5 : 6;
                    }
                    return 4;
            }

            if (compileErrors)
            {
                return Script_Error_Icon;
            }
            return isProduction ? Script_Production_Icon : Script_Development_Icon;
        }
        /// <summary>
        /// Visits only the roots and their direct children, taking compile errors from the msgTypes
        /// entry with the same Id while IsActive still comes from the node's own Tag.
        /// </summary>
        public void RefreshCompileStatus(List<DispatchMessageType> msgTypes)
        {
            foreach (TreeNode node in treeViewScriptBrowser.Nodes)
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    var messageType = childNode.Tag as DispatchMessageType;
                    if (messageType != null)
                    {
                        var errors = msgTypes.SingleOrDefault(a => a.Id == messageType.Id).CompileErrors;
                        // Both indices are set so the icon stays the same when the node is
                        // selected; a null error string counts as no errors.
                        childNode.ImageIndex = GetIcon(errors?.Length > 0, messageType.IsActive == 1, messageType.MessageType);
                        childNode.SelectedImageIndex = GetIcon(errors?.Length > 0,  messageType.IsActive == 1, messageType.MessageType);

                        if (errors?.Length > 0)
                        {
                            // The tooltip shows because ShowNodeToolTips is on; setting it to
                            // empty clears errors that have since been fixed.
                            childNode.ToolTipText = errors;
                        }
                        else
                        {
                            childNode.ToolTipText = "";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears and rebuilds the whole tree, dropping selection and expansion. Nodes start with
        /// no-error icons until RefreshCompileStatus runs. A script whose PackageId matches no
        /// listed package is left out.
        /// </summary>
        public void PopulateModel(Package[] packageList, DispatchMessageType[] scripts)
        {
            treeViewScriptBrowser.Nodes.Clear();

            //create no package selected
            TreeNode noPackages = new TreeNode("<<Not Assigned>>", Package_Icon, Package_Icon);

            //add all scripts with no package assigned to not assigned package
            foreach (var script in scripts)
            {

                if (!script.PackageId.HasValue)
                {
                    int iconIndex = GetIcon(false, script.IsActive == 1, script.MessageType);
                    var newNode = new TreeNode(script.Name, iconIndex, iconIndex);
                    newNode.Tag = script;
                    noPackages.Nodes.Add(newNode);

                }
            }
            // The unassigned root is added even when empty, and with no Tag it is ignored as a
            // drop target.
            treeViewScriptBrowser.Nodes.Add(noPackages);
            foreach (var package in packageList)
            {
                TreeNode packageNode = new TreeNode(package.Name, Package_Icon, Package_Icon);
                packageNode.Tag = package;

                foreach (var script in scripts)
                {
                    if (script.PackageId == package.Id)
                    {
                        int iconIndex = GetIcon(false, script.IsActive == 1, script.MessageType);
                        var newNode = new TreeNode(script.Name, iconIndex, iconIndex);
                        newNode.Tag = script;
                        packageNode.Nodes.Add(newNode);
                    }
                }

                treeViewScriptBrowser.Nodes.Add(packageNode);
            }

            treeViewScriptBrowser.Sort();
            treeViewScriptBrowser.ExpandAll();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.DoDragDrop("foo", DragDropEffects.Move);
            base.OnMouseDown(e);
        }

        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            Point pt = this.treeViewScriptBrowser.PointToClient(new Point(e.X, e.Y));
            TreeViewHitTestInfo info = treeViewScriptBrowser.HitTest(pt);
            TreeNode node = info.Node;

            if (info.Node != null)
            {
                node.Expand();

                if (node.Level != 1)
                {
                    node = null;
                }

            }
            e.Effect = node != null ? DragDropEffects.Copy : DragDropEffects.None;


        }

        /// <summary>
        /// Returns a Package, a DispatchMessageType, or null for no selection or the unassigned
        /// root, so callers must test the type.
        /// </summary>
        internal object GetCurrentObject()
        {
            if (this.treeViewScriptBrowser.SelectedNode == null)
                return null;

            return treeViewScriptBrowser.SelectedNode.Tag;
        }

        private void treeViewScriptBrowser_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The TreeNode itself is the drag data, which DragDrop reads back with
            // GetData(typeof(TreeNode)).
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeViewScriptBrowser_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void treeViewScriptBrowser_DragDrop(object sender, DragEventArgs e)
        {
            Point pt = this.treeViewScriptBrowser.PointToClient(new Point(e.X, e.Y));
            // Screen coordinates are converted to tree coordinates before the hit test.
            TreeNode targetNode = this.treeViewScriptBrowser.GetNodeAt(pt);

            // Only package nodes accept drops, so a script cannot be dragged back to the
            // unassigned root.
            Package package = targetNode?.Tag as Package;
            if (package == null)
                return;

            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            DispatchMessageType scriptToMove = draggedNode?.Tag as DispatchMessageType;

            // A dragged package node carries a Package tag and is ignored here, and so is data
            // dropped from another application, which holds no tree node.
            if (scriptToMove == null)
                return;

            // The save happens before the tree is changed, and it also runs when the script is
            // dropped on its current package.
            scriptToMove.PackageId = package.Id;
            DispatchMessageTypeAdapter.Save(scriptToMove);

            // A TreeNode can have only one parent, so it is detached before it is added under the
            // target.
            if (!draggedNode.Equals(targetNode) && targetNode != null)
            {
                draggedNode.Remove();
                targetNode.Nodes.Add(draggedNode);
                targetNode.Expand();
            }
        }

        /// <summary>
        /// Pre-order: the node itself first, then each child's subtree in child order.
        /// </summary>
        public static List<TreeNode> GetAllNodes(TreeNode root)
        {
            List<TreeNode> treeNodes = new List<TreeNode>();

            treeNodes.Add(root);

            foreach (TreeNode tn in root.Nodes)
            {
                // merge those lists 
                treeNodes.AddRange(GetAllNodes(tn));
            }
            return treeNodes;
        }

        /// <summary>
        /// Tag == compares object references, so only the node holding this exact instance and
        /// still showing originalName is renamed; only the first such node is changed.
        /// </summary>
        public void UpdateDocumentLabels(string originalName, DispatchMessageType messageTypeModified)
        {
            foreach (var node in GetAllNodes(this.treeViewScriptBrowser))
            {
                if(node.Text == originalName && node.Tag == messageTypeModified)
                {
                    node.Text = messageTypeModified.Name;
                    return;
                }
            }
        }

        public static List<TreeNode> GetAllNodes(TreeView treeView)
        {
            List<TreeNode> treeNodes = new List<TreeNode>();

            foreach (TreeNode node in treeView.Nodes)
            {
                // merge those lists 
                treeNodes.AddRange(GetAllNodes(node));
            }
            return treeNodes;
        }

        /// <summary>
        /// Matches by Id rather than by reference, so a reloaded copy of the script still selects
        /// its node.
        /// </summary>
        internal void ShowSelection(DispatchMessageType currentMessageType)
        {
            if (currentMessageType == null)  return;

            foreach (var node in GetAllNodes(this.treeViewScriptBrowser))
            {
                var theTag = node.Tag as DispatchMessageType;
                if (theTag != null && theTag.Id == currentMessageType.Id)
                {
                    this.treeViewScriptBrowser.SelectedNode = node;
                    return;
                }
            }
        }

        private void treeViewScriptBrowser_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The new name comes back through AfterLabelEdit.
            e.Node.BeginEdit();
        }

        private void treeViewScriptBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            if(OnKeyDownEvent == null)
            {
                return;
            }

            OnKeyDownEvent.Invoke(sender, e);
        }
    }
}
