/*
 * Lets the user pick an exported script file, compare its scripts with the current ones, and
 * import the checked ones. The constructor loads current scripts and packages into CurrentCfg.
 * Choosing a file deserializes it into Cfg and rebuilds the tree, and ScriptNode maps each script
 * name to its node. Import walks ScriptNode, so the tree's check boxes decide what is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DM.Library.DataAccess.Adapter;
using BitFactory.Logging;
using Newtonsoft.Json;
using DM.Library.Domain.Configuration;
using DM.Library.Domain;

namespace RENRITIA.ScriptEditor
{
	public partial class FormImportScripts : Form
	{
        private const string LogCategory = "FormImportScripts";
		public FormImportScripts()
		{
			InitializeComponent();
			this.PackageNode = new Dictionary<Int64, TreeNode>();
			this.ScriptNode = new Dictionary<String, TreeNode>();

			// Snapshot of current scripts and packages, taken once when the form is built.
			// ModifiedMessage and the import match against it by name.
			this.CurrentCfg = new ExportFileConfiguration();
			this.CurrentCfg.MessageTypes = DispatchMessageTypeAdapter.GetDevelopmentScripts();
			this.CurrentCfg.Packages = DispatchMessageAdapter.GetPackages();
		}

		protected ExportFileConfiguration Cfg { get; set; }
		protected ExportFileConfiguration CurrentCfg { get; set; }

		private Dictionary<Int64, TreeNode> PackageNode { get; set; }
		private Dictionary<String, TreeNode> ScriptNode { get; set; }

		private void FormImportScripts_Load(object sender, EventArgs e)
		{

		}

		private void buttonSelectImportFile_Click(object sender, EventArgs e)
		{
            if (String.IsNullOrEmpty(openFileDialog.InitialDirectory))
                openFileDialog.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export");

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
                labelImportFileName.Text = openFileDialog.FileName;

				try
				{
					string jsonText = File.ReadAllText(openFileDialog.FileName);
					this.Cfg = JsonConvert.DeserializeObject<ExportFileConfiguration>(jsonText);

					this.DisplayImportConfiguration();
				}
				catch (Exception ex)
				{
					// A file that is no export, or lacks its lists, is reported like a failed import.
					ConfigLogger.Instance.LogCritical(LogCategory, ex);
					MessageBox.Show(ex.Message, "Import Error");
				}
			}
		}

		private void DisplayImportConfiguration()
		{
			// Clearing both maps along with the tree keeps nodes from an earlier file out of the
			// next import.
			this.treeViewImportScripts.Nodes.Clear();
			this.PackageNode.Clear();
			this.ScriptNode.Clear();

			TreeNode unassignedNode = this.treeViewImportScripts.Nodes.Add("_Unassigned");
            unassignedNode.ImageIndex = 0;

			foreach (DispatchMessageType item in this.Cfg.MessageTypes)
			{
				TreeNode node = new TreeNode();
				node.Name = item.Name;
				node.Tag = item;
				// A script is checked when it is new or its text differs. For example, an existing
				// name with edited text is checked and gets image 1, and identical text stays
				// unchecked with image 2.
				node.Checked = this.ModifiedMessage(item);
				node.Text = item.Name;
				node.ImageIndex = node.Checked ? 1 : 2;
				node.SelectedImageIndex = node.ImageIndex;
				// Keyed by name, so a later script with a repeated name replaces the earlier entry
				// and only that one can be imported, though both appear in the tree.
				this.ScriptNode[item.Name] = node;
				if (item.PackageId.HasValue)
				{
					// Falls back to _Unassigned when the package id is absent from the file's
					// package list. Because no map entry is stored, that lookup repeats for each
					// such script.
					TreeNode pNode = unassignedNode;
					pNode.ImageIndex = 0;
					if (!this.PackageNode.ContainsKey(item.PackageId.Value))
					{
						Package package = this.Cfg.Packages.SingleOrDefault(a => a.Id == item.PackageId);
						if (package != null)
						{
							pNode = new TreeNode(package.Name);
							this.treeViewImportScripts.Nodes.Add(pNode);
							this.PackageNode[item.PackageId.Value] = pNode;
						}
					}
					else
						pNode = this.PackageNode[item.PackageId.Value];

					pNode.Nodes.Add(node);
				}
				else
					unassignedNode.Nodes.Add(node);
			}
		}

		private bool ModifiedMessage(DispatchMessageType importedMessage)
		{
			DispatchMessageType msg = this.CurrentCfg.MessageTypes.SingleOrDefault(a => a.Name == importedMessage.Name);
			if (msg == null)
				return true;
			return msg.Script != importedMessage.Script;
		}

		private void treeViewImportScripts_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null) return;
			// Package and _Unassigned nodes carry no Tag, so only script nodes change the view.
			if (e.Node.Tag == null) return;
			DispatchMessageType msg = e.Node.Tag as DispatchMessageType;
            labelScriptView.Text = msg.Script;
		}

		/// <summary>
		/// With the button's DialogResult of OK, a modal dialog closes after this handler, also
		/// after an error message.
		/// </summary>
		private void buttonImportScripts_Click(object sender, EventArgs e)
		{
			try
			{
				// Scripts saved before an exception stay saved, and the catch ends the loop at the
				// failing script.
				foreach (KeyValuePair<string, TreeNode> pair in this.ScriptNode)
				{
					if (pair.Value.Checked)
					{
						DispatchMessageType msg = pair.Value.Tag as DispatchMessageType;
						Package pkg = pair.Value.Parent.Tag as Package;

						DispatchMessageType currentMessage = this.CurrentCfg.MessageTypes.SingleOrDefault(a => a.Name == msg.Name);
						if (currentMessage == null)
						{
							currentMessage = new DispatchMessageType();
							currentMessage.Active = msg.Active;
							currentMessage.Configuration = msg.Configuration;
							currentMessage.Description = msg.Description;
							currentMessage.IsActive = msg.IsActive;
                            currentMessage.IsSyncMessage = msg.IsSyncMessage;
							currentMessage.Name = msg.Name;
							currentMessage.Script = msg.Script;
							currentMessage.MessageType = msg.MessageType;
							currentMessage.Version = msg.Version;

							// Re-reading by name after saving makes the package step and final
							// Save act on the stored record.
							DispatchMessageTypeAdapter.Save(currentMessage);
							currentMessage = DispatchMessageTypeAdapter.Get(currentMessage.Name);
						}
						else
						{
							DispatchMessageScript script = new DispatchMessageScript();
							script.DispatchMessageTypeId = currentMessage.Id;
							// An existing script gets a new inactive version one above the
							// current, e.g. version 3 yields 4. Its own Script is not replaced.
							script.Version = currentMessage.Version + 1;
							script.Script = msg.Script;
							script.CreateTime = DateTime.UtcNow;
							script.IsActive = 0;

							DispatchMessageTypeAdapter.SaveNewScriptVersion(script);
						}

						if (msg.PackageId.HasValue)
						{
							// Packages are matched by name across the two configurations. A
							// missing imported package skips the package step and the final Save,
							// but the script or version is already saved.
							Package importedPackage = this.Cfg.Packages.SingleOrDefault(a => a.Id == msg.PackageId.Value);
							if (importedPackage == null)
								continue;

							Package currentPackage = this.CurrentCfg.Packages.SingleOrDefault(a => a.Name == importedPackage.Name);
							if (currentPackage == null)
							{
								currentPackage = DispatchMessageAdapter.CreatePackage(importedPackage.Name);
								// Adding the new package to CurrentCfg lets later scripts in the
								// same loop reuse it instead of creating it again.
								this.CurrentCfg.Packages.Add(currentPackage);
							}

							currentMessage.PackageId = currentPackage.Id;
						}

						DispatchMessageTypeAdapter.Save(currentMessage);
					}
				}
			}
			catch (Exception ex)
			{
				ConfigLogger.Instance.LogCritical(LogCategory, ex);
				MessageBox.Show(ex.Message, "Import Error");
			}
		}
	}
}
