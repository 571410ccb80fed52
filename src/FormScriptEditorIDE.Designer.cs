namespace RENRITIA.ScriptEditor
{
    partial class FormScriptEditorIDE
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScriptEditorIDE));
            this.tabControlDisplay = new System.Windows.Forms.TabControl();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.textBoxFeedback = new System.Windows.Forms.TextBox();
            this.tabPageMessages = new System.Windows.Forms.TabPage();
            this.listViewErrors = new System.Windows.Forms.ListView();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderErrorNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFilename = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLine = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCol = new System.Windows.Forms.ColumnHeader();
            this.imageListError = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.dotNetBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.barToolWindow = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteMain = new DevComponents.DotNetBar.DockSite();
            this.mainDocumentSite = new DevComponents.DotNetBar.DockSite();
            this.barScriptBrowser = new DevComponents.DotNetBar.Bar();
            this.panelScriptDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.scriptBrowserTool = new ScriptBrowserToolControl();
            this.btnCompile = new System.Windows.Forms.Button();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.buttonItemProject = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemProjectEditor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCurrentSettings = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScriptMenu = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemReloadScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEditMenu = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFind = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGotoLine = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemBuildMenu = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCompile = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDeployment = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPublish = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemExport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemImportScripts = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRevert = new DevComponents.DotNetBar.ButtonItem();
            this.barToolbarCommands = new DevComponents.DotNetBar.Bar();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFindDialog = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.buttonCompileScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemExecuteScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCancelScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDebugParameters = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItemViewScript = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItemReloadScripts = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHistory = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.barScriptSelector = new DevComponents.DotNetBar.Bar();
            this.toolStripButtonMakeProduction = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
            this.cmbPackageList = new DevComponents.DotNetBar.ComboBoxItem();
            this.cmbScriptList = new DevComponents.DotNetBar.ComboBoxItem();
            this.toolStripLabelState = new DevComponents.DotNetBar.LabelItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.tabControlDisplay.SuspendLayout();
            this.tabPageOutput.SuspendLayout();
            this.tabPageMessages.SuspendLayout();
            this.dockSite4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barToolWindow)).BeginInit();
            this.barToolWindow.SuspendLayout();
            this.panelDockContainer2.SuspendLayout();
            this.mainDocumentSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barScriptBrowser)).BeginInit();
            this.barScriptBrowser.SuspendLayout();
            this.panelScriptDockContainer.SuspendLayout();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolbarCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barScriptSelector)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlDisplay
            // 
            this.tabControlDisplay.Controls.Add(this.tabPageOutput);
            this.tabControlDisplay.Controls.Add(this.tabPageMessages);
            this.tabControlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDisplay.Location = new System.Drawing.Point(0, 0);
            this.tabControlDisplay.Name = "tabControlDisplay";
            this.tabControlDisplay.SelectedIndex = 0;
            this.tabControlDisplay.Size = new System.Drawing.Size(1200, 242);
            this.tabControlDisplay.TabIndex = 0;
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.textBoxFeedback);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 22);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOutput.Size = new System.Drawing.Size(1192, 216);
            this.tabPageOutput.TabIndex = 0;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.UseVisualStyleBackColor = true;
            // 
            // textBoxFeedback
            // 
            this.textBoxFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFeedback.Location = new System.Drawing.Point(3, 3);
            this.textBoxFeedback.Multiline = true;
            this.textBoxFeedback.Name = "textBoxFeedback";
            this.textBoxFeedback.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxFeedback.Size = new System.Drawing.Size(1186, 210);
            this.textBoxFeedback.TabIndex = 0;
            // 
            // tabPageMessages
            // 
            this.tabPageMessages.Controls.Add(this.listViewErrors);
            this.tabPageMessages.Location = new System.Drawing.Point(4, 22);
            this.tabPageMessages.Name = "tabPageMessages";
            this.tabPageMessages.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMessages.Size = new System.Drawing.Size(1192, 216);
            this.tabPageMessages.TabIndex = 1;
            this.tabPageMessages.Text = "Error List";
            this.tabPageMessages.UseVisualStyleBackColor = true;
            // 
            // listViewErrors
            // 
            this.listViewErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMessage,
            this.columnHeaderErrorNumber,
            this.columnHeaderFilename,
            this.columnHeaderLine,
            this.columnHeaderCol});
            this.listViewErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewErrors.FullRowSelect = true;
            this.listViewErrors.HideSelection = false;
            this.listViewErrors.Location = new System.Drawing.Point(3, 3);
            this.listViewErrors.Name = "listViewErrors";
            this.listViewErrors.Size = new System.Drawing.Size(1186, 210);
            this.listViewErrors.SmallImageList = this.imageListError;
            this.listViewErrors.TabIndex = 0;
            this.listViewErrors.UseCompatibleStateImageBehavior = false;
            this.listViewErrors.View = System.Windows.Forms.View.Details;
            this.listViewErrors.DoubleClick += new System.EventHandler(this.listViewErrors_DoubleClick);
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 758;
            // 
            // columnHeaderErrorNumber
            // 
            this.columnHeaderErrorNumber.Text = "Error Number";
            this.columnHeaderErrorNumber.Width = 117;
            // 
            // columnHeaderFilename
            // 
            this.columnHeaderFilename.Text = "File";
            this.columnHeaderFilename.Width = 120;
            // 
            // columnHeaderLine
            // 
            this.columnHeaderLine.Text = "Line";
            this.columnHeaderLine.Width = 36;
            // 
            // columnHeaderCol
            // 
            this.columnHeaderCol.Text = "Col";
            this.columnHeaderCol.Width = 38;
            // 
            // imageListError
            // 
            this.imageListError.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListError.ImageStream")));
            this.imageListError.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListError.Images.SetKeyName(0, "Error");
            this.imageListError.Images.SetKeyName(1, "Warning");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // dotNetBarManager
            // 
            this.dotNetBarManager.AlwaysDisplayKeyAccelerators = true;
            this.dotNetBarManager.AlwaysShowFullMenus = true;
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager.BottomDockSite = this.dockSite4;
            this.dotNetBarManager.EnableFullSizeDock = false;
            this.dotNetBarManager.FillDockSite = this.dockSiteMain;
            this.dotNetBarManager.LeftDockSite = this.mainDocumentSite;
            this.dotNetBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager.ParentForm = this;
            this.dotNetBarManager.RightDockSite = this.dockSite2;
            this.dotNetBarManager.ShowResetButton = true;
            this.dotNetBarManager.ShowShortcutKeysInToolTips = true;
            this.dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.dotNetBarManager.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Controls.Add(this.barToolWindow);
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.barToolWindow, 1206, 268)))}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSite4.Location = new System.Drawing.Point(0, 391);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(1206, 271);
            this.dockSite4.TabIndex = 5;
            this.dockSite4.TabStop = false;
            // 
            // barToolWindow
            // 
            this.barToolWindow.AccessibleDescription = "DotNetBar Bar (barToolWindow)";
            this.barToolWindow.AccessibleName = "DotNetBar Bar";
            this.barToolWindow.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.barToolWindow.AutoSyncBarCaption = true;
            this.barToolWindow.CanCustomize = false;
            this.barToolWindow.CanDockLeft = false;
            this.barToolWindow.CanDockRight = false;
            this.barToolWindow.CanDockTab = false;
            this.barToolWindow.CanDockTop = false;
            this.barToolWindow.CanMaximizeFloating = false;
            this.barToolWindow.CanMove = false;
            this.barToolWindow.CanReorderTabs = false;
            this.barToolWindow.CanUndock = false;
            this.barToolWindow.CloseSingleTab = true;
            this.barToolWindow.Controls.Add(this.panelDockContainer2);
            this.barToolWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barToolWindow.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barToolWindow.IsMaximized = false;
            this.barToolWindow.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem2});
            this.barToolWindow.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barToolWindow.Location = new System.Drawing.Point(0, 3);
            this.barToolWindow.Name = "barToolWindow";
            this.barToolWindow.Size = new System.Drawing.Size(1206, 268);
            this.barToolWindow.Stretch = true;
            this.barToolWindow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.barToolWindow.TabIndex = 0;
            this.barToolWindow.TabStop = false;
            this.barToolWindow.Text = "Tool Window";
            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelDockContainer2.Controls.Add(this.tabControlDisplay);
            this.panelDockContainer2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new System.Drawing.Size(1200, 242);
            this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 0;
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Control = this.panelDockContainer2;
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "Tool Window";
            // 
            // dockSiteMain
            // 
            this.dockSiteMain.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockSiteMain.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSiteMain.Location = new System.Drawing.Point(212, 54);
            this.dockSiteMain.Name = "dockSiteMain";
            this.dockSiteMain.Size = new System.Drawing.Size(994, 337);
            this.dockSiteMain.TabIndex = 10;
            this.dockSiteMain.TabStop = false;
            // 
            // mainDocumentSite
            // 
            this.mainDocumentSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.mainDocumentSite.Controls.Add(this.barScriptBrowser);
            this.mainDocumentSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.mainDocumentSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.barScriptBrowser, 209, 337)))}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.mainDocumentSite.Location = new System.Drawing.Point(0, 54);
            this.mainDocumentSite.Name = "mainDocumentSite";
            this.mainDocumentSite.Size = new System.Drawing.Size(212, 337);
            this.mainDocumentSite.TabIndex = 2;
            this.mainDocumentSite.TabStop = false;
            // 
            // barScriptBrowser
            // 
            this.barScriptBrowser.AccessibleDescription = "DotNetBar Bar (barScriptBrowser)";
            this.barScriptBrowser.AccessibleName = "DotNetBar Bar";
            this.barScriptBrowser.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.barScriptBrowser.AutoSyncBarCaption = true;
            this.barScriptBrowser.CanCustomize = false;
            this.barScriptBrowser.CanDockBottom = false;
            this.barScriptBrowser.CanDockTab = false;
            this.barScriptBrowser.CanDockTop = false;
            this.barScriptBrowser.CanMaximizeFloating = false;
            this.barScriptBrowser.CanReorderTabs = false;
            this.barScriptBrowser.CanUndock = false;
            this.barScriptBrowser.CloseSingleTab = true;
            this.barScriptBrowser.Controls.Add(this.panelScriptDockContainer);
            this.barScriptBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barScriptBrowser.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barScriptBrowser.IsMaximized = false;
            this.barScriptBrowser.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1});
            this.barScriptBrowser.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barScriptBrowser.Location = new System.Drawing.Point(0, 0);
            this.barScriptBrowser.Name = "barScriptBrowser";
            this.barScriptBrowser.Size = new System.Drawing.Size(209, 337);
            this.barScriptBrowser.Stretch = true;
            this.barScriptBrowser.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.barScriptBrowser.TabIndex = 0;
            this.barScriptBrowser.TabStop = false;
            this.barScriptBrowser.Text = "Script Browser";
            // 
            // panelScriptDockContainer
            // 
            this.panelScriptDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelScriptDockContainer.Controls.Add(this.scriptBrowserTool);
            this.panelScriptDockContainer.Controls.Add(this.btnCompile);
            this.panelScriptDockContainer.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelScriptDockContainer.Location = new System.Drawing.Point(3, 23);
            this.panelScriptDockContainer.Name = "panelScriptDockContainer";
            this.panelScriptDockContainer.Size = new System.Drawing.Size(203, 311);
            this.panelScriptDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelScriptDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelScriptDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelScriptDockContainer.Style.GradientAngle = 90;
            this.panelScriptDockContainer.TabIndex = 0;
            // 
            // scriptBrowserTool
            // 
            this.scriptBrowserTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scriptBrowserTool.Location = new System.Drawing.Point(0, 0);
            this.scriptBrowserTool.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.scriptBrowserTool.Name = "scriptBrowserTool";
            this.scriptBrowserTool.Size = new System.Drawing.Size(203, 288);
            this.scriptBrowserTool.TabIndex = 0;
            this.scriptBrowserTool.UseCheckboxes = false;
            // 
            // btnCompile
            // 
            this.btnCompile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCompile.Image = global::RENRITIA.ScriptEditor.Properties.Resources.compile16x16;
            this.btnCompile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCompile.Location = new System.Drawing.Point(0, 288);
            this.btnCompile.Name = "btnCompile";
            this.btnCompile.Size = new System.Drawing.Size(203, 23);
            this.btnCompile.TabIndex = 4;
            this.btnCompile.Text = "Compile All Scripts";
            this.btnCompile.UseVisualStyleBackColor = true;
            this.btnCompile.Click += new System.EventHandler(this.btnCompileAllScripts);
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.panelScriptDockContainer;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "Script Browser";
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(1206, 54);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 337);
            this.dockSite2.TabIndex = 3;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 662);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(1206, 0);
            this.dockSite8.TabIndex = 9;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 54);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 608);
            this.dockSite5.TabIndex = 6;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(1206, 54);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 608);
            this.dockSite6.TabIndex = 7;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.bar2);
            this.dockSite7.Controls.Add(this.barToolbarCommands);
            this.dockSite7.Controls.Add(this.barScriptSelector);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(1206, 54);
            this.dockSite7.TabIndex = 8;
            this.dockSite7.TabStop = false;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar2.IsMaximized = false;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemProject,
            this.buttonItemScriptMenu,
            this.buttonItemEditMenu,
            this.buttonItemBuildMenu,
            this.buttonItemDeployment});
            this.bar2.Location = new System.Drawing.Point(0, 0);
            this.bar2.MenuBar = true;
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(1206, 24);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // buttonItemProject
            // 
            this.buttonItemProject.Name = "buttonItemProject";
            this.buttonItemProject.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemProjectEditor,
            this.buttonItemCurrentSettings});
            this.buttonItemProject.Text = "Project";
            // 
            // buttonItemProjectEditor
            // 
            this.buttonItemProjectEditor.Name = "buttonItemProjectEditor";
            this.buttonItemProjectEditor.Text = "Project Editor...";
            this.buttonItemProjectEditor.Click += new System.EventHandler(this.buttonItemProjectEditor_Click);
            // 
            // buttonItemCurrentSettings
            // 
            this.buttonItemCurrentSettings.Name = "buttonItemCurrentSettings";
            this.buttonItemCurrentSettings.Text = "Current Settings...";
            this.buttonItemCurrentSettings.Click += new System.EventHandler(this.buttonItemCurrentSettings_Click);
            // 
            // buttonItemScriptMenu
            // 
            this.buttonItemScriptMenu.Name = "buttonItemScriptMenu";
            this.buttonItemScriptMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItemSave,
            this.buttonItem2,
            this.buttonItem8,
            this.buttonItemReloadScript,
            this.buttonItem9});
            this.buttonItemScriptMenu.Text = "Script";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Image = global::RENRITIA.ScriptEditor.Properties.Resources.newscript16x16;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.buttonItem1.Text = "&New Script ...";
            this.buttonItem1.Click += new System.EventHandler(this.toolStripButtonNewScript_Click);
            // 
            // buttonItemSave
            // 
            this.buttonItemSave.BeginGroup = true;
            this.buttonItemSave.Image = global::RENRITIA.ScriptEditor.Properties.Resources.savescript16x16;
            this.buttonItemSave.Name = "buttonItemSave";
            this.buttonItemSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.buttonItemSave.Text = "&Save";
            this.buttonItemSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.Image = global::RENRITIA.ScriptEditor.Properties.Resources.editscript16x16;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
            this.buttonItem2.Text = "&Properties ...";
            this.buttonItem2.Click += new System.EventHandler(this.toolStripButtonEditProperties_Click);
            // 
            // buttonItem8
            // 
            this.buttonItem8.BeginGroup = true;
            this.buttonItem8.Image = global::RENRITIA.ScriptEditor.Properties.Resources.history16x16;
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlH);
            this.buttonItem8.Text = "&History";
            this.buttonItem8.Click += new System.EventHandler(this.toolStripButtonShowHistory_Click);
            // 
            // buttonItemReloadScript
            // 
            this.buttonItemReloadScript.Image = global::RENRITIA.ScriptEditor.Properties.Resources.event16x16;
            this.buttonItemReloadScript.Name = "buttonItemReloadScript";
            this.buttonItemReloadScript.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlR);
            this.buttonItemReloadScript.Text = "&Reload Scripts";
            this.buttonItemReloadScript.Click += new System.EventHandler(this.toolStripButtonRestart_Click);
            // 
            // buttonItem9
            // 
            this.buttonItem9.BeginGroup = true;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "Delete Script";
            this.buttonItem9.Click += new System.EventHandler(this.toolStripButtonDeleteScript_Click);
            // 
            // buttonItemEditMenu
            // 
            this.buttonItemEditMenu.Name = "buttonItemEditMenu";
            this.buttonItemEditMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFind,
            this.buttonItemGotoLine});
            this.buttonItemEditMenu.Text = "Edit";
            // 
            // buttonItemFind
            // 
            this.buttonItemFind.Image = global::RENRITIA.ScriptEditor.Properties.Resources.search;
            this.buttonItemFind.Name = "buttonItemFind";
            this.buttonItemFind.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF);
            this.buttonItemFind.Text = "Find...";
            this.buttonItemFind.Click += new System.EventHandler(this.buttonItemFind_Click);
            // 
            // buttonItemGotoLine
            // 
            this.buttonItemGotoLine.Name = "buttonItemGotoLine";
            this.buttonItemGotoLine.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlL);
            this.buttonItemGotoLine.Text = "Goto Line...";
            this.buttonItemGotoLine.Click += new System.EventHandler(this.buttonItemGotoLine_Click);
            // 
            // buttonItemBuildMenu
            // 
            this.buttonItemBuildMenu.Name = "buttonItemBuildMenu";
            this.buttonItemBuildMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCompile,
            this.buttonItem4,
            this.buttonItem5});
            this.buttonItemBuildMenu.Text = "Build";
            // 
            // buttonItemCompile
            // 
            this.buttonItemCompile.Image = global::RENRITIA.ScriptEditor.Properties.Resources.compile16x16;
            this.buttonItemCompile.Name = "buttonItemCompile";
            this.buttonItemCompile.Text = "Compile";
            this.buttonItemCompile.Click += new System.EventHandler(this.toolStripButtonCompile_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.Image = global::RENRITIA.ScriptEditor.Properties.Resources.play16x16;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "Execute Script";
            this.buttonItem4.Click += new System.EventHandler(this.toolStripButtonExecute_Click);
            // 
            // buttonItem5
            // 
            this.buttonItem5.BeginGroup = true;
            this.buttonItem5.Image = global::RENRITIA.ScriptEditor.Properties.Resources.parameter16x16;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "Configure Script Parameters ...";
            this.buttonItem5.Click += new System.EventHandler(this.toolStripButtonDebugParameters_Click);
            // 
            // buttonItemDeployment
            // 
            this.buttonItemDeployment.Name = "buttonItemDeployment";
            this.buttonItemDeployment.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPublish,
            this.buttonItemExport,
            this.buttonItemImportScripts,
            this.buttonItemRevert});
            this.buttonItemDeployment.Text = "Deployment";
            // 
            // buttonItemPublish
            // 
            this.buttonItemPublish.Image = global::RENRITIA.ScriptEditor.Properties.Resources.publish16x16;
            this.buttonItemPublish.Name = "buttonItemPublish";
            this.buttonItemPublish.Text = "Publish ...";
            this.buttonItemPublish.Click += new System.EventHandler(this.toolStripButtonMakeProduction_Click);
            // 
            // buttonItemExport
            // 
            this.buttonItemExport.Image = global::RENRITIA.ScriptEditor.Properties.Resources.export16x161;
            this.buttonItemExport.Name = "buttonItemExport";
            this.buttonItemExport.Text = "Export ...";
            this.buttonItemExport.Click += new System.EventHandler(this.buttonItemExport_Click);
            // 
            // buttonItemImportScripts
            // 
            this.buttonItemImportScripts.Name = "buttonItemImportScripts";
            this.buttonItemImportScripts.Text = "Import...";
            this.buttonItemImportScripts.Click += new System.EventHandler(this.buttonItemImport_Click);
            // 
            // buttonItemRevert
            // 
            this.buttonItemRevert.BeginGroup = true;
            this.buttonItemRevert.Image = global::RENRITIA.ScriptEditor.Properties.Resources.undo16x16;
            this.buttonItemRevert.Name = "buttonItemRevert";
            this.buttonItemRevert.Text = "Revert Development ...";
            this.buttonItemRevert.Click += new System.EventHandler(this.toolStripButtonRevert_Click);
            // 
            // barToolbarCommands
            // 
            this.barToolbarCommands.AccessibleDescription = "DotNetBar Bar (barToolbarCommands)";
            this.barToolbarCommands.AccessibleName = "DotNetBar Bar";
            this.barToolbarCommands.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barToolbarCommands.DockLine = 1;
            this.barToolbarCommands.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barToolbarCommands.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barToolbarCommands.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.barToolbarCommands.IsMaximized = false;
            this.barToolbarCommands.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem10,
            this.buttonItem11,
            this.buttonItem12,
            this.buttonItemFindDialog,
            this.labelItem1,
            this.buttonCompileScript,
            this.buttonItemExecuteScript,
            this.buttonItemCancelScript,
            this.buttonItemDebugParameters,
            this.labelItem2,
            this.buttonItemViewScript,
            this.labelItem3,
            this.buttonItemReloadScripts,
            this.buttonItemHistory,
            this.comboBoxItem1});
            this.barToolbarCommands.Location = new System.Drawing.Point(0, 25);
            this.barToolbarCommands.Name = "barToolbarCommands";
            this.barToolbarCommands.Size = new System.Drawing.Size(416, 29);
            this.barToolbarCommands.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.barToolbarCommands.TabIndex = 1;
            this.barToolbarCommands.TabStop = false;
            // 
            // buttonItem10
            // 
            this.buttonItem10.Image = global::RENRITIA.ScriptEditor.Properties.Resources.newscript16x16;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "buttonItem10";
            this.buttonItem10.Click += new System.EventHandler(this.toolStripButtonNewScript_Click);
            // 
            // buttonItem11
            // 
            this.buttonItem11.Image = global::RENRITIA.ScriptEditor.Properties.Resources.editscript16x16;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Click += new System.EventHandler(this.toolStripButtonEditProperties_Click);
            // 
            // buttonItem12
            // 
            this.buttonItem12.Image = global::RENRITIA.ScriptEditor.Properties.Resources.save16x16;
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // buttonItemFindDialog
            // 
            this.buttonItemFindDialog.Image = global::RENRITIA.ScriptEditor.Properties.Resources.search;
            this.buttonItemFindDialog.Name = "buttonItemFindDialog";
            this.buttonItemFindDialog.Text = "Find";
            this.buttonItemFindDialog.Click += new System.EventHandler(this.buttonItemFind_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "  ";
            // 
            // buttonCompileScript
            // 
            this.buttonCompileScript.Image = global::RENRITIA.ScriptEditor.Properties.Resources.compile16x16;
            this.buttonCompileScript.Name = "buttonCompileScript";
            this.buttonCompileScript.Click += new System.EventHandler(this.toolStripButtonCompile_Click);
            // 
            // buttonItemExecuteScript
            // 
            this.buttonItemExecuteScript.Image = global::RENRITIA.ScriptEditor.Properties.Resources.play16x16;
            this.buttonItemExecuteScript.Name = "buttonItemExecuteScript";
            this.buttonItemExecuteScript.Click += new System.EventHandler(this.toolStripButtonExecute_Click);
            // 
            // buttonItemCancelScript
            // 
            this.buttonItemCancelScript.Image = global::RENRITIA.ScriptEditor.Properties.Resources.stop16x16;
            this.buttonItemCancelScript.Name = "buttonItemCancelScript";
            this.buttonItemCancelScript.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
            // 
            // buttonItemDebugParameters
            // 
            this.buttonItemDebugParameters.Image = global::RENRITIA.ScriptEditor.Properties.Resources.parameter16x16;
            this.buttonItemDebugParameters.Name = "buttonItemDebugParameters";
            this.buttonItemDebugParameters.Click += new System.EventHandler(this.toolStripButtonDebugParameters_Click);
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "  ";
            // 
            // buttonItemViewScript
            // 
            this.buttonItemViewScript.Image = global::RENRITIA.ScriptEditor.Properties.Resources.scriptcode16x16;
            this.buttonItemViewScript.Name = "buttonItemViewScript";
            this.buttonItemViewScript.Click += new System.EventHandler(this.buttonItemViewScript_Click);
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "  ";
            // 
            // buttonItemReloadScripts
            // 
            this.buttonItemReloadScripts.Image = global::RENRITIA.ScriptEditor.Properties.Resources.event16x16;
            this.buttonItemReloadScripts.Name = "buttonItemReloadScripts";
            this.buttonItemReloadScripts.Text = "Reload Scripts";
            this.buttonItemReloadScripts.Click += new System.EventHandler(this.ReloadScripts);
            // 
            // buttonItemHistory
            // 
            this.buttonItemHistory.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemHistory.Image = global::RENRITIA.ScriptEditor.Properties.Resources.history16x16;
            this.buttonItemHistory.Name = "buttonItemHistory";
            this.buttonItemHistory.Text = "History";
            this.buttonItemHistory.Click += new System.EventHandler(this.toolStripButtonShowHistory_Click);
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 18;
            this.comboBoxItem1.Name = "comboBoxItem1";
            this.comboBoxItem1.Visible = false;
            // 
            // barScriptSelector
            // 
            this.barScriptSelector.AccessibleDescription = "DotNetBar Bar (barScriptSelector)";
            this.barScriptSelector.AccessibleName = "DotNetBar Bar";
            this.barScriptSelector.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barScriptSelector.DockLine = 1;
            this.barScriptSelector.DockOffset = 300;
            this.barScriptSelector.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barScriptSelector.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barScriptSelector.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.barScriptSelector.IsMaximized = false;
            this.barScriptSelector.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripButtonMakeProduction,
            this.buttonItem20,
            this.cmbPackageList,
            this.cmbScriptList,
            this.toolStripLabelState});
            this.barScriptSelector.Location = new System.Drawing.Point(418, 25);
            this.barScriptSelector.Name = "barScriptSelector";
            this.barScriptSelector.Size = new System.Drawing.Size(617, 29);
            this.barScriptSelector.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.barScriptSelector.TabIndex = 2;
            this.barScriptSelector.TabStop = false;
            // 
            // toolStripButtonMakeProduction
            // 
            this.toolStripButtonMakeProduction.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.toolStripButtonMakeProduction.Image = global::RENRITIA.ScriptEditor.Properties.Resources.publish16x16;
            this.toolStripButtonMakeProduction.Name = "toolStripButtonMakeProduction";
            this.toolStripButtonMakeProduction.Text = "Publish Script";
            this.toolStripButtonMakeProduction.Click += new System.EventHandler(this.toolStripButtonMakeProduction_Click);
            // 
            // buttonItem20
            // 
            this.buttonItem20.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem20.Image = global::RENRITIA.ScriptEditor.Properties.Resources.export16x16;
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.Text = "Export";
            this.buttonItem20.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // cmbPackageList
            // 
            this.cmbPackageList.ComboWidth = 200;
            this.cmbPackageList.DropDownHeight = 106;
            this.cmbPackageList.DropDownWidth = 200;
            this.cmbPackageList.ItemHeight = 18;
            this.cmbPackageList.Name = "cmbPackageList";
            this.cmbPackageList.WatermarkText = "Select Package Name";
            this.cmbPackageList.SelectedIndexChanged += new System.EventHandler(this.cmbPackageList_SelectedIndexChanged);
            // 
            // cmbScriptList
            // 
            this.cmbScriptList.ComboWidth = 225;
            this.cmbScriptList.DropDownHeight = 106;
            this.cmbScriptList.ItemHeight = 18;
            this.cmbScriptList.Name = "cmbScriptList";
            this.cmbScriptList.WatermarkText = "Pick Available Script";
            this.cmbScriptList.SelectedIndexChanged += new System.EventHandler(this.cmbScriptList_SelectedIndexChanged);
            // 
            // toolStripLabelState
            // 
            this.toolStripLabelState.Name = "toolStripLabelState";
            this.toolStripLabelState.Text = "???";
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 54);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(1206, 0);
            this.dockSite3.TabIndex = 4;
            this.dockSite3.TabStop = false;
            // 
            // buttonItem17
            // 
            this.buttonItem17.Image = global::RENRITIA.ScriptEditor.Properties.Resources.parameter16x16;
            this.buttonItem17.Name = "buttonItem17";
            // 
            // buttonItem16
            // 
            this.buttonItem16.Image = global::RENRITIA.ScriptEditor.Properties.Resources.event16x16;
            this.buttonItem16.Name = "buttonItem16";
            // 
            // FormScriptEditorIDE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 662);
            this.Controls.Add(this.dockSiteMain);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.mainDocumentSite);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormScriptEditorIDE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Script Editor IDE";
            this.tabControlDisplay.ResumeLayout(false);
            this.tabPageOutput.ResumeLayout(false);
            this.tabPageOutput.PerformLayout();
            this.tabPageMessages.ResumeLayout(false);
            this.dockSite4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barToolWindow)).EndInit();
            this.barToolWindow.ResumeLayout(false);
            this.panelDockContainer2.ResumeLayout(false);
            this.mainDocumentSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barScriptBrowser)).EndInit();
            this.barScriptBrowser.ResumeLayout(false);
            this.panelScriptDockContainer.ResumeLayout(false);
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolbarCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barScriptSelector)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlDisplay;
        private System.Windows.Forms.TabPage tabPageOutput;
        private System.Windows.Forms.TextBox textBoxFeedback;
        private System.Windows.Forms.TabPage tabPageMessages;
        private System.Windows.Forms.ListView listViewErrors;
        private System.Windows.Forms.ColumnHeader columnHeaderErrorNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderLine;
        private System.Windows.Forms.ColumnHeader columnHeaderCol;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.ImageList imageListError;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite mainDocumentSite;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem buttonItemScriptMenu;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItemSave;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItemBuildMenu;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItemCompile;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItemDeployment;
        private DevComponents.DotNetBar.ButtonItem buttonItemPublish;
        private DevComponents.DotNetBar.ButtonItem buttonItemRevert;
        private DevComponents.DotNetBar.ButtonItem buttonItemExport;
        private DevComponents.DotNetBar.Bar barToolbarCommands;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonItem buttonCompileScript;
        private DevComponents.DotNetBar.ButtonItem buttonItemExecuteScript;
        private DevComponents.DotNetBar.ButtonItem buttonItemCancelScript;
        private DevComponents.DotNetBar.ButtonItem buttonItemDebugParameters;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItemViewScript;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.ButtonItem buttonItemHistory;
        private DevComponents.DotNetBar.Bar barScriptSelector;
        private DevComponents.DotNetBar.ButtonItem toolStripButtonMakeProduction;
        private DevComponents.DotNetBar.ButtonItem buttonItem20;
        private DevComponents.DotNetBar.ComboBoxItem cmbScriptList;
        private DevComponents.DotNetBar.Bar barToolWindow;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;
        private DevComponents.DotNetBar.DockContainerItem dockContainerToolWindow;
        private DevComponents.DotNetBar.LabelItem toolStripLabelState;
        private DevComponents.DotNetBar.DockSite dockSiteMain;
        private DevComponents.DotNetBar.ComboBoxItem cmbPackageList;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItemReloadScript;
        private DevComponents.DotNetBar.ButtonItem buttonItemReloadScripts;
        private DevComponents.DotNetBar.ButtonItem buttonItemProject;
        private DevComponents.DotNetBar.ButtonItem buttonItemProjectEditor;
        private DevComponents.DotNetBar.ButtonItem buttonItemImportScripts;
        private DevComponents.DotNetBar.ButtonItem buttonItemCurrentSettings;
        private DevComponents.DotNetBar.ButtonItem buttonItemEditMenu;
        private DevComponents.DotNetBar.ButtonItem buttonItemFind;
        private DevComponents.DotNetBar.ButtonItem buttonItemGotoLine;
        private DevComponents.DotNetBar.ButtonItem buttonItemFindDialog;
        private DevComponents.DotNetBar.Bar barScriptBrowser;
        private DevComponents.DotNetBar.PanelDockContainer panelScriptDockContainer;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private ScriptBrowserToolControl scriptBrowserTool;
        private System.Windows.Forms.Button btnCompile;
        private System.Windows.Forms.ColumnHeader columnHeaderFilename;
    }
}
