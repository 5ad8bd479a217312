namespace SuperMap.Desktop.UI
{
    partial class _ControlSymbolPicker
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlSymbolPicker));
            this.m_panelSetting = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_menuStripGroupClass = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_treeViewMenuItemRootNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRootRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_treeViewMenuItemRootPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.m_treeViewMenuItemRootExport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRootImport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuStripGroupItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_treeViewMenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_treeViewMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new SuperMap.Desktop.UI.UIToolStrip();
            this.m_viewBackButton = new System.Windows.Forms.ToolStripButton();
            this.m_viewForwardButton = new System.Windows.Forms.ToolStripButton();
            this.m_toolBarButtonHistory = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_labelSymbolPath = new System.Windows.Forms.ToolStripLabel();
            this.m_textBoxSymbolPath = new System.Windows.Forms.ToolStripTextBox();
            this.m_textBoxSymbolSearch = new SuperMap.Desktop.UI._ToolStripIconTextBox();
            this.m_labelSymbolSearch = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip();
            this.m_toolBarFileDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolBarMenuItemOpenLibFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemCloseLibFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemImportLibFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemExportLibFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarEditDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolBarMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_layoutButtonOnlyListView = new System.Windows.Forms.ToolStripButton();
            this.m_layoutButtonHideBottom = new System.Windows.Forms.ToolStripButton();
            this.m_layoutButtonHideLeft = new System.Windows.Forms.ToolStripButton();
            this.m_layoutButtonAllWnd = new System.Windows.Forms.ToolStripButton();
            this.m_labelWidowLayout = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_detailIconButton = new System.Windows.Forms.ToolStripButton();
            this.m_listIconButton = new System.Windows.Forms.ToolStripButton();
            this.m_smallIconButton = new System.Windows.Forms.ToolStripButton();
            this.m_largeIconButton = new System.Windows.Forms.ToolStripButton();
            this.m_labelIconStyle = new System.Windows.Forms.ToolStripLabel();
            this.m_panelTreeView = new SuperMap.Desktop.UI.UIPanel();
            this.m_treeViewSymbolGroup = new SuperMap.Desktop.UI.UITreeView();
            this.m_panelListView = new SuperMap.Desktop.UI.UIPanel();
            this.m_listViewSymbol = new SuperMap.Desktop.UI._SymbolListView();
            this.m_MenuStripSymbol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_listViewMenuItemIconStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemListIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemDetailIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.m_listViewMenuItemExportSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_preViewGroupBox = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelPreview = new SuperMap.Desktop.UI._SymbolPreviewPanel();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonSymbolEdit = new SuperMap.Desktop.UI.UIButton();
            this.m_menuStripGroupClass.SuspendLayout();
            this.m_menuStripGroupItem.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.m_panelTreeView.SuspendLayout();
            this.m_panelListView.SuspendLayout();
            this.m_MenuStripSymbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.m_preViewGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSetting
            // 
            this.m_panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSetting.AutoScroll = true;
            this.m_panelSetting.Location = new System.Drawing.Point(197, 349);
            this.m_panelSetting.Name = "m_panelSetting";
            this.m_panelSetting.Size = new System.Drawing.Size(561, 127);
            this.m_panelSetting.TabIndex = 5;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(524, 490);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(605, 490);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_menuStripGroupClass
            // 
            this.m_menuStripGroupClass.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_treeViewMenuItemRootNewGroup,
            this.m_treeViewMenuItemRootRename,
            this.toolStripSeparator2,
            this.m_treeViewMenuItemRootPaste,
            this.toolStripSeparator13,
            this.m_treeViewMenuItemRootExport,
            this.m_treeViewMenuItemRootImport});
            this.m_menuStripGroupClass.Name = "m_menuStripGroupClass";
            this.m_menuStripGroupClass.Size = new System.Drawing.Size(131, 126);
            // 
            // m_treeViewMenuItemRootNewGroup
            // 
            this.m_treeViewMenuItemRootNewGroup.Name = "m_treeViewMenuItemRootNewGroup";
            this.m_treeViewMenuItemRootNewGroup.Size = new System.Drawing.Size(130, 22);
            this.m_treeViewMenuItemRootNewGroup.Text = "NewGroup";
            this.m_treeViewMenuItemRootNewGroup.Click += new System.EventHandler(this.m_toolBarMenuItemNewGroup_Click);
            // 
            // m_treeViewMenuItemRootRename
            // 
            this.m_treeViewMenuItemRootRename.Name = "m_treeViewMenuItemRootRename";
            this.m_treeViewMenuItemRootRename.Size = new System.Drawing.Size(130, 22);
            this.m_treeViewMenuItemRootRename.Text = "RootRename";
            this.m_treeViewMenuItemRootRename.Click += new System.EventHandler(this.m_treeViewMenuItemRename_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(127, 6);
            // 
            // m_treeViewMenuItemRootPaste
            // 
            this.m_treeViewMenuItemRootPaste.Name = "m_treeViewMenuItemRootPaste";
            this.m_treeViewMenuItemRootPaste.Size = new System.Drawing.Size(130, 22);
            this.m_treeViewMenuItemRootPaste.Text = "Paste";
            this.m_treeViewMenuItemRootPaste.Click += new System.EventHandler(this.m_treeViewMenuItemPaste_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(127, 6);
            // 
            // m_treeViewMenuItemRootExport
            // 
            this.m_treeViewMenuItemRootExport.Name = "m_treeViewMenuItemRootExport";
            this.m_treeViewMenuItemRootExport.Size = new System.Drawing.Size(130, 22);
            this.m_treeViewMenuItemRootExport.Text = "Export...";
            this.m_treeViewMenuItemRootExport.Click += new System.EventHandler(this.m_toolBarMenuItemExportLibFile_Click);
            // 
            // m_treeViewMenuItemRootImport
            // 
            this.m_treeViewMenuItemRootImport.Name = "m_treeViewMenuItemRootImport";
            this.m_treeViewMenuItemRootImport.Size = new System.Drawing.Size(130, 22);
            this.m_treeViewMenuItemRootImport.Text = "Import...";
            this.m_treeViewMenuItemRootImport.Click += new System.EventHandler(this.m_toolBarMenuItemImportLibFile_Click);
            // 
            // m_menuStripGroupItem
            // 
            this.m_menuStripGroupItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_treeViewMenuItemNewGroup,
            this.m_treeViewMenuItemCopy,
            this.m_treeViewMenuItemPaste,
            this.m_treeViewMenuItemRemove,
            this.m_treeViewMenuItemRename,
            this.toolStripSeparator4,
            this.m_treeViewMenuItemExport});
            this.m_menuStripGroupItem.Name = "contextMenuStrip1";
            this.m_menuStripGroupItem.Size = new System.Drawing.Size(125, 142);
            // 
            // m_treeViewMenuItemNewGroup
            // 
            this.m_treeViewMenuItemNewGroup.Name = "m_treeViewMenuItemNewGroup";
            this.m_treeViewMenuItemNewGroup.Size = new System.Drawing.Size(124, 22);
            this.m_treeViewMenuItemNewGroup.Text = "NewGroup";
            this.m_treeViewMenuItemNewGroup.Click += new System.EventHandler(this.m_treeViewMenuItemNewGroup_Click);
            // 
            // m_treeViewMenuItemCopy
            // 
            this.m_treeViewMenuItemCopy.Name = "m_treeViewMenuItemCopy";
            this.m_treeViewMenuItemCopy.Size = new System.Drawing.Size(124, 22);
            this.m_treeViewMenuItemCopy.Text = "Copy";
            this.m_treeViewMenuItemCopy.Click += new System.EventHandler(this.m_treeViewMenuItemCopy_Click);
            // 
            // m_treeViewMenuItemPaste
            // 
            this.m_treeViewMenuItemPaste.Name = "m_treeViewMenuItemPaste";
            this.m_treeViewMenuItemPaste.Size = new System.Drawing.Size(124, 22);
            this.m_treeViewMenuItemPaste.Text = "Paste";
            this.m_treeViewMenuItemPaste.Click += new System.EventHandler(this.m_treeViewMenuItemPaste_Click);
            // 
            // m_treeViewMenuItemRemove
            // 
            this.m_treeViewMenuItemRemove.Name = "m_treeViewMenuItemRemove";
            this.m_treeViewMenuItemRemove.Size = new System.Drawing.Size(124, 22);
            this.m_treeViewMenuItemRemove.Text = "Remove";
            this.m_treeViewMenuItemRemove.Click += new System.EventHandler(this.m_treeViewMenuItemRemove_Click);
            // 
            // m_treeViewMenuItemRename
            // 
            this.m_treeViewMenuItemRename.Name = "m_treeViewMenuItemRename";
            this.m_treeViewMenuItemRename.Size = new System.Drawing.Size(124, 22);
            this.m_treeViewMenuItemRename.Text = "Rename";
            this.m_treeViewMenuItemRename.Click += new System.EventHandler(this.m_treeViewMenuItemRename_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(121, 6);
            // 
            // m_treeViewMenuItemExport
            // 
            this.m_treeViewMenuItemExport.Name = "m_treeViewMenuItemExport";
            this.m_treeViewMenuItemExport.Size = new System.Drawing.Size(124, 22);
            this.m_treeViewMenuItemExport.Text = "Export...";
            this.m_treeViewMenuItemExport.Click += new System.EventHandler(this.m_treeViewMenuItemExport_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_viewBackButton,
            this.m_viewForwardButton,
            this.m_toolBarButtonHistory,
            this.toolStripSeparator5,
            this.m_labelSymbolPath,
            this.m_textBoxSymbolPath,
            this.m_labelSymbolSearch,
            this.m_textBoxSymbolSearch});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(761, 31);
            this.toolStrip2.TabIndex = 10;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // m_viewBackButton
            // 
            this.m_viewBackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_viewBackButton.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Back;
            this.m_viewBackButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_viewBackButton.Name = "m_viewBackButton";
            this.m_viewBackButton.Size = new System.Drawing.Size(28, 28);
            this.m_viewBackButton.Text = "Back";
            this.m_viewBackButton.Click += new System.EventHandler(this.m_viewBackButton_Click);
            // 
            // m_viewForwardButton
            // 
            this.m_viewForwardButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_viewForwardButton.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Forward;
            this.m_viewForwardButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_viewForwardButton.Name = "m_viewForwardButton";
            this.m_viewForwardButton.Size = new System.Drawing.Size(28, 28);
            this.m_viewForwardButton.Text = "Forward";
            this.m_viewForwardButton.Click += new System.EventHandler(this.m_viewForwardButton_Click);
            // 
            // m_toolBarButtonHistory
            // 
            this.m_toolBarButtonHistory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_toolBarButtonHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.m_toolBarButtonHistory.Image = ((System.Drawing.Image)(resources.GetObject("m_toolBarButtonHistory.Image")));
            this.m_toolBarButtonHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolBarButtonHistory.Name = "m_toolBarButtonHistory";
            this.m_toolBarButtonHistory.Size = new System.Drawing.Size(16, 28);
            this.m_toolBarButtonHistory.Text = "History";
            this.m_toolBarButtonHistory.DropDownOpening += new System.EventHandler(this.m_toolBarButtonHistory_DropDownOpening);
            this.m_toolBarButtonHistory.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_toolStripSplitButtonHistory_DropDownItemClicked);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // m_labelSymbolPath
            // 
            this.m_labelSymbolPath.Name = "m_labelSymbolPath";
            this.m_labelSymbolPath.Size = new System.Drawing.Size(77, 28);
            this.m_labelSymbolPath.Text = "SymbolPath：";
            // 
            // m_textBoxSymbolPath
            // 
            this.m_textBoxSymbolPath.Name = "m_textBoxSymbolPath";
            this.m_textBoxSymbolPath.Size = new System.Drawing.Size(250, 31);
            this.m_textBoxSymbolPath.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBoxSymbolPath_KeyUp);
            // 
            // m_textBoxSymbolSearch
            // 
            this.m_textBoxSymbolSearch.Name = "m_textBoxSymbolSearch";
            this.m_textBoxSymbolSearch.Size = new System.Drawing.Size(200, 31);
            this.m_textBoxSymbolSearch.TextChanged += new System.EventHandler(this.m_textBoxSymbolSearch_TextChanged);
            // 
            // m_labelSymbolSearch
            // 
            this.m_labelSymbolSearch.Name = "m_labelSymbolSearch";
            this.m_labelSymbolSearch.Size = new System.Drawing.Size(53, 28);
            this.m_labelSymbolSearch.Text = "Search：";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_toolBarFileDropDownButton,
            this.m_toolBarEditDropDownButton,
            this.m_layoutButtonOnlyListView,
            this.m_layoutButtonHideBottom,
            this.m_layoutButtonHideLeft,
            this.m_layoutButtonAllWnd,
            this.m_labelWidowLayout,
            this.toolStripSeparator11,
            this.m_detailIconButton,
            this.m_listIconButton,
            this.m_smallIconButton,
            this.m_largeIconButton,
            this.m_labelIconStyle});
            this.toolStrip1.Location = new System.Drawing.Point(0, 31);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(761, 31);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolBarFileDropDownButton
            // 
            this.m_toolBarFileDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolBarFileDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_toolBarMenuItemOpenLibFile,
            this.m_toolBarMenuItemCloseLibFile,
            this.toolStripSeparator7,
            this.m_toolBarMenuItemImportLibFile,
            this.m_toolBarMenuItemExportLibFile,
            this.toolStripSeparator8,
            this.m_toolBarMenuItemExit});
            this.m_toolBarFileDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("m_toolBarFileDropDownButton.Image")));
            this.m_toolBarFileDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolBarFileDropDownButton.Name = "m_toolBarFileDropDownButton";
            this.m_toolBarFileDropDownButton.Size = new System.Drawing.Size(42, 28);
            this.m_toolBarFileDropDownButton.Text = "File";
            this.m_toolBarFileDropDownButton.Click += new System.EventHandler(this.m_toolBarFileDropDownButton_Click);
            // 
            // m_toolBarMenuItemOpenLibFile
            // 
            this.m_toolBarMenuItemOpenLibFile.Name = "m_toolBarMenuItemOpenLibFile";
            this.m_toolBarMenuItemOpenLibFile.Size = new System.Drawing.Size(148, 22);
            this.m_toolBarMenuItemOpenLibFile.Text = "OpenLibFile";
            this.m_toolBarMenuItemOpenLibFile.Click += new System.EventHandler(this.m_toolBarMenuItemOpenLibFile_Click);
            // 
            // m_toolBarMenuItemCloseLibFile
            // 
            this.m_toolBarMenuItemCloseLibFile.Name = "m_toolBarMenuItemCloseLibFile";
            this.m_toolBarMenuItemCloseLibFile.Size = new System.Drawing.Size(148, 22);
            this.m_toolBarMenuItemCloseLibFile.Text = "CloseLibFile";
            this.m_toolBarMenuItemCloseLibFile.Click += new System.EventHandler(this.m_toolBarMenuItemCloseLibFile_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(145, 6);
            // 
            // m_toolBarMenuItemImportLibFile
            // 
            this.m_toolBarMenuItemImportLibFile.Name = "m_toolBarMenuItemImportLibFile";
            this.m_toolBarMenuItemImportLibFile.Size = new System.Drawing.Size(148, 22);
            this.m_toolBarMenuItemImportLibFile.Text = "ImportLibFile";
            this.m_toolBarMenuItemImportLibFile.Click += new System.EventHandler(this.m_toolBarMenuItemImportLibFile_Click);
            // 
            // m_toolBarMenuItemExportLibFile
            // 
            this.m_toolBarMenuItemExportLibFile.Name = "m_toolBarMenuItemExportLibFile";
            this.m_toolBarMenuItemExportLibFile.Size = new System.Drawing.Size(148, 22);
            this.m_toolBarMenuItemExportLibFile.Text = "ExportLibFile";
            this.m_toolBarMenuItemExportLibFile.Click += new System.EventHandler(this.m_toolBarMenuItemExportLibFile_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(145, 6);
            // 
            // m_toolBarMenuItemExit
            // 
            this.m_toolBarMenuItemExit.Name = "m_toolBarMenuItemExit";
            this.m_toolBarMenuItemExit.Size = new System.Drawing.Size(148, 22);
            this.m_toolBarMenuItemExit.Text = "Exit";
            this.m_toolBarMenuItemExit.Click += new System.EventHandler(this.m_toolBarMenuItemExit_Click);
            // 
            // m_toolBarEditDropDownButton
            // 
            this.m_toolBarEditDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolBarEditDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_toolBarMenuItemPaste,
            this.m_toolBarMenuItemCopy,
            this.toolStripSeparator9,
            this.m_toolBarMenuItemNewGroup,
            this.toolStripSeparator10,
            this.m_toolBarMenuItemRemove,
            this.m_toolBarMenuItemRename});
            this.m_toolBarEditDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("m_toolBarEditDropDownButton.Image")));
            this.m_toolBarEditDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolBarEditDropDownButton.Name = "m_toolBarEditDropDownButton";
            this.m_toolBarEditDropDownButton.Size = new System.Drawing.Size(60, 28);
            this.m_toolBarEditDropDownButton.Text = "Edit(&E)";
            this.m_toolBarEditDropDownButton.Click += new System.EventHandler(this.m_toolBarEditDropDownButton_Click);
            // 
            // m_toolBarMenuItemPaste
            // 
            this.m_toolBarMenuItemPaste.Name = "m_toolBarMenuItemPaste";
            this.m_toolBarMenuItemPaste.Size = new System.Drawing.Size(118, 22);
            this.m_toolBarMenuItemPaste.Text = "Paste";
            this.m_toolBarMenuItemPaste.Click += new System.EventHandler(this.m_toolBarMenuItemPaste_Click);
            // 
            // m_toolBarMenuItemCopy
            // 
            this.m_toolBarMenuItemCopy.Name = "m_toolBarMenuItemCopy";
            this.m_toolBarMenuItemCopy.Size = new System.Drawing.Size(118, 22);
            this.m_toolBarMenuItemCopy.Text = "Copy";
            this.m_toolBarMenuItemCopy.Click += new System.EventHandler(this.m_toolBarMenuItemCopy_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(115, 6);
            // 
            // m_toolBarMenuItemNewGroup
            // 
            this.m_toolBarMenuItemNewGroup.Name = "m_toolBarMenuItemNewGroup";
            this.m_toolBarMenuItemNewGroup.Size = new System.Drawing.Size(118, 22);
            this.m_toolBarMenuItemNewGroup.Text = "NewGroup";
            this.m_toolBarMenuItemNewGroup.Click += new System.EventHandler(this.m_toolBarMenuItemNewGroup_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(115, 6);
            // 
            // m_toolBarMenuItemRemove
            // 
            this.m_toolBarMenuItemRemove.Name = "m_toolBarMenuItemRemove";
            this.m_toolBarMenuItemRemove.Size = new System.Drawing.Size(118, 22);
            this.m_toolBarMenuItemRemove.Text = "Remove";
            this.m_toolBarMenuItemRemove.Click += new System.EventHandler(this.m_toolBarMenuItemRemove_Click);
            // 
            // m_toolBarMenuItemRename
            // 
            this.m_toolBarMenuItemRename.Name = "m_toolBarMenuItemRename";
            this.m_toolBarMenuItemRename.Size = new System.Drawing.Size(118, 22);
            this.m_toolBarMenuItemRename.Text = "Rename";
            this.m_toolBarMenuItemRename.Click += new System.EventHandler(this.m_toolBarMenuItemRename_Click);
            // 
            // m_layoutButtonOnlyListView
            // 
            this.m_layoutButtonOnlyListView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_layoutButtonOnlyListView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_layoutButtonOnlyListView.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_LargeView;
            this.m_layoutButtonOnlyListView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_layoutButtonOnlyListView.Name = "m_layoutButtonOnlyListView";
            this.m_layoutButtonOnlyListView.Size = new System.Drawing.Size(28, 28);
            this.m_layoutButtonOnlyListView.Text = "OnlyListView";
            this.m_layoutButtonOnlyListView.Click += new System.EventHandler(this.m_layoutButtonOnlyListView_Click);
            // 
            // m_layoutButtonHideBottom
            // 
            this.m_layoutButtonHideBottom.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_layoutButtonHideBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_layoutButtonHideBottom.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_GroupAndView;
            this.m_layoutButtonHideBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_layoutButtonHideBottom.Name = "m_layoutButtonHideBottom";
            this.m_layoutButtonHideBottom.Size = new System.Drawing.Size(28, 28);
            this.m_layoutButtonHideBottom.Text = "HideBottom";
            this.m_layoutButtonHideBottom.Click += new System.EventHandler(this.m_layoutButtonHideBottom_Click);
            // 
            // m_layoutButtonHideLeft
            // 
            this.m_layoutButtonHideLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_layoutButtonHideLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_layoutButtonHideLeft.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_ViewAndDiscription;
            this.m_layoutButtonHideLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_layoutButtonHideLeft.Name = "m_layoutButtonHideLeft";
            this.m_layoutButtonHideLeft.Size = new System.Drawing.Size(28, 28);
            this.m_layoutButtonHideLeft.Text = "HideLeft";
            this.m_layoutButtonHideLeft.Click += new System.EventHandler(this.m_layoutButtonHideLeft_Click);
            // 
            // m_layoutButtonAllWnd
            // 
            this.m_layoutButtonAllWnd.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_layoutButtonAllWnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_layoutButtonAllWnd.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_AllWnd;
            this.m_layoutButtonAllWnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_layoutButtonAllWnd.Name = "m_layoutButtonAllWnd";
            this.m_layoutButtonAllWnd.Size = new System.Drawing.Size(28, 28);
            this.m_layoutButtonAllWnd.Text = "AllWnd";
            this.m_layoutButtonAllWnd.Click += new System.EventHandler(this.m_layoutButtonAllWnd_Click);
            // 
            // m_labelWidowLayout
            // 
            this.m_labelWidowLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_labelWidowLayout.Name = "m_labelWidowLayout";
            this.m_labelWidowLayout.Size = new System.Drawing.Size(83, 28);
            this.m_labelWidowLayout.Text = "WidowLayout：";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 31);
            // 
            // m_detailIconButton
            // 
            this.m_detailIconButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_detailIconButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_detailIconButton.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_arrange_Detail;
            this.m_detailIconButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_detailIconButton.Name = "m_detailIconButton";
            this.m_detailIconButton.Size = new System.Drawing.Size(28, 28);
            this.m_detailIconButton.Text = "detail";
            this.m_detailIconButton.Click += new System.EventHandler(this.m_detailIconButton_Click);
            // 
            // m_listIconButton
            // 
            this.m_listIconButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_listIconButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_listIconButton.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_arrange_List;
            this.m_listIconButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_listIconButton.Name = "m_listIconButton";
            this.m_listIconButton.Size = new System.Drawing.Size(28, 28);
            this.m_listIconButton.Text = "list";
            this.m_listIconButton.Click += new System.EventHandler(this.m_listIconButton_Click);
            // 
            // m_smallIconButton
            // 
            this.m_smallIconButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_smallIconButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_smallIconButton.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_arrange_Small;
            this.m_smallIconButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_smallIconButton.Name = "m_smallIconButton";
            this.m_smallIconButton.Size = new System.Drawing.Size(28, 28);
            this.m_smallIconButton.Text = "small";
            this.m_smallIconButton.Click += new System.EventHandler(this.m_smallIconButton_Click);
            // 
            // m_largeIconButton
            // 
            this.m_largeIconButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_largeIconButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_largeIconButton.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_arrange_Large;
            this.m_largeIconButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_largeIconButton.Name = "m_largeIconButton";
            this.m_largeIconButton.Size = new System.Drawing.Size(28, 28);
            this.m_largeIconButton.Text = "largeIcon";
            this.m_largeIconButton.Click += new System.EventHandler(this.m_largeIconButton_Click);
            // 
            // m_labelIconStyle
            // 
            this.m_labelIconStyle.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_labelIconStyle.Name = "m_labelIconStyle";
            this.m_labelIconStyle.Size = new System.Drawing.Size(71, 28);
            this.m_labelIconStyle.Text = "IconStyle：";
            // 
            // m_panelTreeView
            // 
            this.m_panelTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_panelTreeView.Controls.Add(this.m_treeViewSymbolGroup);
            this.m_panelTreeView.Location = new System.Drawing.Point(2, 65);
            this.m_panelTreeView.Name = "m_panelTreeView";
            this.m_panelTreeView.Size = new System.Drawing.Size(189, 278);
            this.m_panelTreeView.TabIndex = 13;
            // 
            // m_treeViewSymbolGroup
            // 
            this.m_treeViewSymbolGroup.AllowDrop = true;
            this.m_treeViewSymbolGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewSymbolGroup.HideSelection = false;
            this.m_treeViewSymbolGroup.LabelEdit = true;
            this.m_treeViewSymbolGroup.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewSymbolGroup.Name = "m_treeViewSymbolGroup";
            this.m_treeViewSymbolGroup.Size = new System.Drawing.Size(189, 278);
            this.m_treeViewSymbolGroup.TabIndex = 23;
            this.m_treeViewSymbolGroup.DragLeave += new System.EventHandler(this.m_treeViewSymbolGroup_DragLeave);
            this.m_treeViewSymbolGroup.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeViewSymbolGroup_AfterLabelEdit);
            this.m_treeViewSymbolGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_treeViewSymbolGroup_MouseUp);
            this.m_treeViewSymbolGroup.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_treeViewSymbolGroup_DragDrop);
            this.m_treeViewSymbolGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewSymbolGroup_AfterSelect);
            this.m_treeViewSymbolGroup.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_treeViewSymbolGroup_DragEnter);
            this.m_treeViewSymbolGroup.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_treeViewSymbolGroup_KeyUp);
            this.m_treeViewSymbolGroup.DragOver += new System.Windows.Forms.DragEventHandler(this.m_treeViewSymbolGroup_DragOver);
            // 
            // m_panelListView
            // 
            this.m_panelListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelListView.Controls.Add(this.m_listViewSymbol);
            this.m_panelListView.Location = new System.Drawing.Point(197, 65);
            this.m_panelListView.Name = "m_panelListView";
            this.m_panelListView.Size = new System.Drawing.Size(561, 278);
            this.m_panelListView.TabIndex = 14;
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.m_listViewSymbol.DisplaySymbolName = true;
            this.m_listViewSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listViewSymbol.Filter = "";
            this.m_listViewSymbol.HideSelection = false;
            this.m_listViewSymbol.LabelEdit = true;
            this.m_listViewSymbol.Location = new System.Drawing.Point(0, 0);
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            this.m_listViewSymbol.Resources = null;
            this.m_listViewSymbol.Size = new System.Drawing.Size(561, 278);
            this.m_listViewSymbol.SymbolGroup = null;
            this.m_listViewSymbol.SymbolID = -1;
            this.m_listViewSymbol.SymbolType = SuperMap.Desktop.UI._SymbolType.None;
            this.m_listViewSymbol.TabIndex = 5;
            this.m_listViewSymbol.UseCompatibleStateImageBehavior = false;
            this.m_listViewSymbol.VirtualMode = true;
            this.m_listViewSymbol.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_listViewSymbol_AfterLabelEdit);
            this.m_listViewSymbol.DoubleClick += new System.EventHandler(this.m_listViewSymbol_DoubleClick);
            this.m_listViewSymbol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_listViewSymbol_MouseUp);
            this.m_listViewSymbol.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_listViewSymbol_DragDrop);
            this.m_listViewSymbol.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.m_listViewSymbol_RetrieveVirtualItem);
            this.m_listViewSymbol.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_listViewSymbol_DragEnter);
            this.m_listViewSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listViewSymbol_KeyDown);
            this.m_listViewSymbol.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_listViewSymbol_ItemDrag);
            this.m_listViewSymbol.DragOver += new System.Windows.Forms.DragEventHandler(this.m_listViewSymbol_DragOver);
            // 
            // m_MenuStripSymbol
            // 
            this.m_MenuStripSymbol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_listViewMenuItemIconStyle,
            this.m_listViewMenuItemCopy,
            this.m_listViewMenuItemPaste,
            this.m_listViewMenuItemRename,
            this.m_listViewMenuItemRemove,
            this.toolStripSeparator12,
            this.m_listViewMenuItemExportSymbol});
            this.m_MenuStripSymbol.Name = "m_MenuStripSymbol";
            this.m_MenuStripSymbol.Size = new System.Drawing.Size(125, 142);
            // 
            // m_listViewMenuItemIconStyle
            // 
            this.m_listViewMenuItemIconStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] 
        {
            this.m_listViewMenuItemSmallIcon,
            this.m_listViewMenuItemLargeIcon,
            this.m_listViewMenuItemListIcon,
            this.m_listViewMenuItemDetailIcon});
            this.m_listViewMenuItemIconStyle.Name = "m_listViewMenuItemIconStyle";
            this.m_listViewMenuItemIconStyle.Size = new System.Drawing.Size(124, 22);
            this.m_listViewMenuItemIconStyle.Text = "IconStyle";
            // 
            // m_listViewMenuItemSmallIcon
            // 
            this.m_listViewMenuItemSmallIcon.Name = "m_listViewMenuItemSmallIcon";
            this.m_listViewMenuItemSmallIcon.Size = new System.Drawing.Size(130, 22);
            this.m_listViewMenuItemSmallIcon.Text = "SmallIcon";
            this.m_listViewMenuItemSmallIcon.Click += new System.EventHandler(this.m_smallIconButton_Click);
            // 
            // m_listViewMenuItemLargeIcon
            // 
            this.m_listViewMenuItemLargeIcon.Name = "m_listViewMenuItemLargeIcon";
            this.m_listViewMenuItemLargeIcon.Size = new System.Drawing.Size(130, 22);
            this.m_listViewMenuItemLargeIcon.Text = "LargeIcon";
            this.m_listViewMenuItemLargeIcon.Click += new System.EventHandler(this.m_largeIconButton_Click);
            // 
            // m_listViewMenuItemListIcon
            // 
            this.m_listViewMenuItemListIcon.Name = "m_listViewMenuItemListIcon";
            this.m_listViewMenuItemListIcon.Size = new System.Drawing.Size(130, 22);
            this.m_listViewMenuItemListIcon.Text = "ListIcon";
            this.m_listViewMenuItemListIcon.Click += new System.EventHandler(this.m_listIconButton_Click);
            // 
            // m_listViewMenuItemDetailIcon
            // 
            this.m_listViewMenuItemDetailIcon.Name = "m_listViewMenuItemDetailIcon";
            this.m_listViewMenuItemDetailIcon.Size = new System.Drawing.Size(130, 22);
            this.m_listViewMenuItemDetailIcon.Text = "DetailIcon";
            this.m_listViewMenuItemDetailIcon.Click += new System.EventHandler(this.m_detailIconButton_Click);
            // 
            // m_listViewMenuItemCopy
            // 
            this.m_listViewMenuItemCopy.Name = "m_listViewMenuItemCopy";
            this.m_listViewMenuItemCopy.Size = new System.Drawing.Size(124, 22);
            this.m_listViewMenuItemCopy.Text = "Copy";
            this.m_listViewMenuItemCopy.Click += new System.EventHandler(this.m_listViewMenuItemCopy_Click);
            // 
            // m_listViewMenuItemPaste
            // 
            this.m_listViewMenuItemPaste.Name = "m_listViewMenuItemPaste";
            this.m_listViewMenuItemPaste.Size = new System.Drawing.Size(124, 22);
            this.m_listViewMenuItemPaste.Text = "Paste";
            this.m_listViewMenuItemPaste.Click += new System.EventHandler(this.m_listViewMenuItemPaste_Click);
            // 
            // m_listViewMenuItemRename
            // 
            this.m_listViewMenuItemRename.Name = "m_listViewMenuItemRename";
            this.m_listViewMenuItemRename.Size = new System.Drawing.Size(124, 22);
            this.m_listViewMenuItemRename.Text = "Rename";
            this.m_listViewMenuItemRename.Click += new System.EventHandler(this.m_listViewMenuItemRename_Click);
            // 
            // m_listViewMenuItemRemove
            // 
            this.m_listViewMenuItemRemove.Name = "m_listViewMenuItemRemove";
            this.m_listViewMenuItemRemove.Size = new System.Drawing.Size(124, 22);
            this.m_listViewMenuItemRemove.Text = "Remove";
            this.m_listViewMenuItemRemove.Click += new System.EventHandler(this.m_listViewMenuItemRemove_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(121, 6);
            // 
            // m_listViewMenuItemExportSymbol
            // 
            this.m_listViewMenuItemExportSymbol.Name = "m_listViewMenuItemExportSymbol";
            this.m_listViewMenuItemExportSymbol.Size = new System.Drawing.Size(124, 22);
            this.m_listViewMenuItemExportSymbol.Text = "Export...";
            this.m_listViewMenuItemExportSymbol.Click += new System.EventHandler(this.m_listViewMenuItemExportSymbol_Click);
            // 
            // m_treeImageList
            // 
            this.m_treeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_treeImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(3, 483);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(756, 1);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // m_preViewGroupBox
            // 
            this.m_preViewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_preViewGroupBox.Controls.Add(this.m_panelPreview);
            this.m_preViewGroupBox.Location = new System.Drawing.Point(4, 346);
            this.m_preViewGroupBox.Name = "m_preViewGroupBox";
            this.m_preViewGroupBox.Size = new System.Drawing.Size(187, 130);
            this.m_preViewGroupBox.TabIndex = 15;
            this.m_preViewGroupBox.TabStop = false;
            this.m_preViewGroupBox.Text = "preView";
            // 
            // m_panelPreview
            // 
            this.m_panelPreview.FitToWindow = false;
            this.m_panelPreview.GeoStyle = null;
            this.m_panelPreview.Location = new System.Drawing.Point(6, 16);
            this.m_panelPreview.Name = "m_panelPreview";
            this.m_panelPreview.Resources = null;
            this.m_panelPreview.Size = new System.Drawing.Size(175, 109);
            this.m_panelPreview.SymbolGroup = null;
            this.m_panelPreview.TabIndex = 0;
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(686, 490);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 17;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonSymbolEdit
            // 
            this.m_buttonSymbolEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSymbolEdit.Location = new System.Drawing.Point(443, 490);
            this.m_buttonSymbolEdit.Name = "m_buttonSymbolEdit";
            this.m_buttonSymbolEdit.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSymbolEdit.TabIndex = 18;
            this.m_buttonSymbolEdit.Text = "Edit";
            this.m_buttonSymbolEdit.UseVisualStyleBackColor = true;
            this.m_buttonSymbolEdit.Click += new System.EventHandler(this.m_buttonSymbolEdit_Click);
            // 
            // _ControlSymbolPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonSymbolEdit);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_preViewGroupBox);
            this.Controls.Add(this.m_panelListView);
            this.Controls.Add(this.m_panelTreeView);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.m_panelSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Name = "_ControlSymbolPicker";
            this.Size = new System.Drawing.Size(761, 513);
            this.m_menuStripGroupClass.ResumeLayout(false);
            this.m_menuStripGroupItem.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.m_panelTreeView.ResumeLayout(false);
            this.m_panelListView.ResumeLayout(false);
            this.m_MenuStripSymbol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.m_preViewGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private UIPanel m_panelSetting;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private System.Windows.Forms.ContextMenuStrip m_menuStripGroupClass;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemRootNewGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemRootExport;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemRootImport;
        private System.Windows.Forms.ContextMenuStrip m_menuStripGroupItem;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemRename;
        private UIToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton m_viewBackButton;
        private System.Windows.Forms.ToolStripButton m_viewForwardButton;
        private UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton m_toolBarFileDropDownButton;
        private System.Windows.Forms.ToolStripDropDownButton m_toolBarEditDropDownButton;
        private System.Windows.Forms.ToolStripLabel m_labelWidowLayout;
        private System.Windows.Forms.ToolStripButton m_layoutButtonAllWnd;
        private System.Windows.Forms.ToolStripButton m_layoutButtonHideBottom;
        private System.Windows.Forms.ToolStripButton m_layoutButtonHideLeft;
        private System.Windows.Forms.ToolStripButton m_layoutButtonOnlyListView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel m_labelSymbolPath;
        private System.Windows.Forms.ToolStripTextBox m_textBoxSymbolPath;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemOpenLibFile;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemCloseLibFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemImportLibFile;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemExportLibFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemNewGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private UIPanel m_panelTreeView;
        private UIPanel m_panelListView;
        private System.Windows.Forms.ContextMenuStrip m_MenuStripSymbol;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemRename;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton m_smallIconButton;
        private System.Windows.Forms.ToolStripButton m_largeIconButton;
        private System.Windows.Forms.ToolStripButton m_listIconButton;
        private System.Windows.Forms.ToolStripButton m_detailIconButton;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemNewGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemExportSymbol;
        private System.Windows.Forms.ToolStripLabel m_labelSymbolSearch;
        private System.Windows.Forms.ImageList m_treeImageList;
        private System.Windows.Forms.ToolStripLabel m_labelIconStyle;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemIconStyle;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemSmallIcon;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemLargeIcon;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemListIcon;
        private System.Windows.Forms.ToolStripMenuItem m_listViewMenuItemDetailIcon;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem m_toolBarMenuItemRename;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemRootRename;
        private System.Windows.Forms.ToolStripMenuItem m_treeViewMenuItemRootPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private _ToolStripIconTextBox m_textBoxSymbolSearch;
        internal System.Windows.Forms.ToolStripSplitButton m_toolBarButtonHistory;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UIGroupBox m_preViewGroupBox;
        private UITreeView m_treeViewSymbolGroup;
        private _SymbolListView m_listViewSymbol;
        private _SymbolPreviewPanel m_panelPreview;
        private UIButton m_buttonApply;
        private UIButton m_buttonSymbolEdit;
    }
}
