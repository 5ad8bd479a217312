namespace SuperMap.Desktop.UI
{
    partial class _FormTextStyleManager : UIForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormTextStyleManager));
            this.m_splitContainerParent = new System.Windows.Forms.SplitContainer();
            this.m_treeViewTemplate = new UITreeView();
            this.m_listViewTextStyles = new System.Windows.Forms.ListView();
            this.m_toolStrip1 = new UIToolStrip(this.components);
            this.m_toolStripSplitButtonBack0ff = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripSplitButtonForward = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripSeparatorHistory = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelSymbolPath = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripTextBoxTextStylePath = new System.Windows.Forms.ToolStripTextBox();
            this.m_toolStrip2 = new UIToolStrip(this.components);
            this.m_toolStripDropDownButtonFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_ToolStripMenuItemOpenTextStyleFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCloseTextStyleFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorFile = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemImportTextStyleFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemImportTextStyleFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemImportSingleTextStyleFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportTextStyleFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportTextStyleFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportAppointTextStyleFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorQuit = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripDropDownButtonEdit = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_ToolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorEdit = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorNewGroup = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripLabelIconStyle = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripButtonLargeIcon = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSmallIcon = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonList = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDetails = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparatorWindowLayout = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelWindowLayout = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripButtonWholeShow = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonHideLeft = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonHideBottom = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonOnlyList = new System.Windows.Forms.ToolStripButton();
            this.m_panelBasicInfo = new UIPanel();
            this.m_groupBoxBasicInfo = new UIGroupBox();
            this.m_labelBackColor = new UILabel();
            this.m_labelForeColor = new UILabel();
            this.m_numericUpDownFontWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownRotation = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownFontHeight = new System.Windows.Forms.NumericUpDown();
            this.m_comboBoxFontSize = new SuperMap.Desktop.UI.ComboBoxNumeric();
            this.m_comboBoxFontName = new UIComboBox();
            this.m_comboBoxAlignment = new UIComboBox();
            this.m_labelFontName = new UILabel();
            this.m_labelFontSize = new UILabel();
            this.m_labelHeight = new UILabel();
            this.m_labelWidth = new UILabel();
            this.m_labelAlignment = new UILabel();
            this.m_labelRotation = new UILabel();
            this.m_groupBoxFontEffect = new UIGroupBox();
            this.m_checkBoxBold = new UICheckBox();
            this.m_checkBoxStrikeout = new UICheckBox();
            this.m_checkBoxItalic = new UICheckBox();
            this.m_checkBoxUnderline = new UICheckBox();
            this.m_checkBoxShadow = new UICheckBox();
            this.m_checkBoxFixedSize = new UICheckBox();
            this.m_checkBoxOutline = new UICheckBox();
            this.m_checkBoxTransparent = new UICheckBox();
            this.m_groupBoxPreview = new UIGroupBox();
            this.m_panelResult = new UIPanel();
            this.m_buttonOk = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_contextMenuStripChildNodesRelating = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemChildNodeNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChildNodeRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChildNodeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChildNodePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChildNodeDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorChildNode = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemChildNodeExport = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuStripRootNodeRelating = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemRootNodeNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRootNodeRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorRootNodeRelating = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemRootNodePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorRootNodeRelating1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemRootNodeExport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRootNodeImport = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuStripListViewRelating = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemListViewIconStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewList = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemListViewModify = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemListViewDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorListViewRelating0 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemListViewNewTextStyleTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorListViewRelating1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemListViewExport = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_colorButtonBackColor = new ColorButton();
            this.m_colorButtonForeColor = new ColorButton();
            this.m_splitContainerParent.Panel1.SuspendLayout();
            this.m_splitContainerParent.Panel2.SuspendLayout();
            this.m_splitContainerParent.SuspendLayout();
            this.m_toolStrip1.SuspendLayout();
            this.m_toolStrip2.SuspendLayout();
            this.m_panelBasicInfo.SuspendLayout();
            this.m_groupBoxBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).BeginInit();
            this.m_groupBoxFontEffect.SuspendLayout();
            this.m_panelResult.SuspendLayout();
            this.m_contextMenuStripChildNodesRelating.SuspendLayout();
            this.m_contextMenuStripRootNodeRelating.SuspendLayout();
            this.m_contextMenuStripListViewRelating.SuspendLayout();
            this.SuspendLayout();
			// 
			// m_splitContainerParent
			// 
            this.m_splitContainerParent.BackColor = System.Drawing.Color.Transparent;
            this.m_splitContainerParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerParent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_splitContainerParent.IsSplitterFixed = true;
            this.m_splitContainerParent.Location = new System.Drawing.Point(0, 56);
            this.m_splitContainerParent.Name = "m_splitContainerParent";
			// 
			// m_splitContainerParent.Panel1
			// 
            this.m_splitContainerParent.Panel1.Controls.Add(this.m_treeViewTemplate);
			// 
			// m_splitContainerParent.Panel2
			// 
            this.m_splitContainerParent.Panel2.Controls.Add(this.m_listViewTextStyles);
            this.m_splitContainerParent.Size = new System.Drawing.Size(787, 293);
            this.m_splitContainerParent.SplitterDistance = 212;
            this.m_splitContainerParent.TabIndex = 2;
			// 
			// m_treeViewTemplate
			// 
            this.m_treeViewTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewTemplate.HideSelection = false;
            this.m_treeViewTemplate.LabelEdit = true;
            this.m_treeViewTemplate.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewTemplate.Name = "m_treeViewTemplate";
            this.m_treeViewTemplate.Size = new System.Drawing.Size(212, 293);
            this.m_treeViewTemplate.TabIndex = 0;
            this.m_treeViewTemplate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_treeViewTemplate_MouseClick);
            this.m_treeViewTemplate.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeViewTemplate_AfterLabelEdit);
            this.m_treeViewTemplate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewTemplate_AfterSelect);
            this.m_treeViewTemplate.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeViewTemplate_BeforeLabelEdit);
            this.m_treeViewTemplate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeViewTemplate_KeyDown);
			// 
			// m_listViewTextStyles
			// 
            this.m_listViewTextStyles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listViewTextStyles.HideSelection = false;
            this.m_listViewTextStyles.LabelEdit = true;
            this.m_listViewTextStyles.Location = new System.Drawing.Point(0, 0);
            this.m_listViewTextStyles.Name = "m_listViewTextStyles";
            this.m_listViewTextStyles.Size = new System.Drawing.Size(571, 293);
            this.m_listViewTextStyles.TabIndex = 0;
            this.m_listViewTextStyles.UseCompatibleStateImageBehavior = false;
            this.m_listViewTextStyles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listViewTextStyles_MouseDoubleClick);
            this.m_listViewTextStyles.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_listViewTextStyles_AfterLabelEdit);
            this.m_listViewTextStyles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_listViewTextStyles_MouseUp);
            this.m_listViewTextStyles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_listViewTextStyles_ItemSelectionChanged);
            this.m_listViewTextStyles.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_listViewTextStyles_BeforeLabelEdit);
            this.m_listViewTextStyles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listViewTextStyles_KeyDown);
			// 
			// m_toolStrip1
			// 
            this.m_toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripSplitButtonBack0ff,
            this.m_toolStripSplitButtonForward,
            this.m_toolStripSeparatorHistory,
            this.m_toolStripLabelSymbolPath,
            this.m_toolStripTextBoxTextStylePath});
            this.m_toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip1.Name = "m_toolStrip1";
            this.m_toolStrip1.Size = new System.Drawing.Size(787, 25);
            this.m_toolStrip1.TabIndex = 0;
            this.m_toolStrip1.Text = "toolStrip1";
			// 
			// m_toolStripSplitButtonBack0ff
			// 
            this.m_toolStripSplitButtonBack0ff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonBack0ff.Enabled = false;
            this.m_toolStripSplitButtonBack0ff.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripSplitButtonBack0ff.Image")));
            this.m_toolStripSplitButtonBack0ff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonBack0ff.Name = "m_toolStripSplitButtonBack0ff";
            this.m_toolStripSplitButtonBack0ff.Size = new System.Drawing.Size(32, 22);
            this.m_toolStripSplitButtonBack0ff.Text = "Back0ff";
            this.m_toolStripSplitButtonBack0ff.ButtonClick += new System.EventHandler(this.m_toolStripSplitButtonBack0ff_ButtonClick);
			// 
			// m_toolStripSplitButtonForward
			// 
            this.m_toolStripSplitButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonForward.Enabled = false;
            this.m_toolStripSplitButtonForward.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripSplitButtonForward.Image")));
            this.m_toolStripSplitButtonForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonForward.Name = "m_toolStripSplitButtonForward";
            this.m_toolStripSplitButtonForward.Size = new System.Drawing.Size(32, 22);
            this.m_toolStripSplitButtonForward.Text = "Forward";
            this.m_toolStripSplitButtonForward.ButtonClick += new System.EventHandler(this.m_toolStripSplitButtonForward_ButtonClick);
			// 
			// m_toolStripSeparatorHistory
			// 
            this.m_toolStripSeparatorHistory.Name = "m_toolStripSeparatorHistory";
            this.m_toolStripSeparatorHistory.Size = new System.Drawing.Size(6, 25);
			// 
			// m_toolStripLabelSymbolPath
			// 
            this.m_toolStripLabelSymbolPath.Name = "m_toolStripLabelSymbolPath";
            this.m_toolStripLabelSymbolPath.Size = new System.Drawing.Size(88, 22);
            this.m_toolStripLabelSymbolPath.Text = "SymbolPath：";
			// 
			// m_toolStripTextBoxTextStylePath
			// 
            this.m_toolStripTextBoxTextStylePath.Name = "m_toolStripTextBoxTextStylePath";
            this.m_toolStripTextBoxTextStylePath.Size = new System.Drawing.Size(250, 25);
			// 
			// m_toolStrip2
			// 
            this.m_toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripDropDownButtonFile,
            this.m_toolStripDropDownButtonEdit,
            this.m_toolStripLabelIconStyle,
            this.m_toolStripButtonLargeIcon,
            this.m_toolStripButtonSmallIcon,
            this.m_toolStripButtonList,
            this.m_toolStripButtonDetails,
            this.m_toolStripSeparatorWindowLayout,
            this.m_toolStripLabelWindowLayout,
            this.m_toolStripButtonWholeShow,
            this.m_toolStripButtonHideLeft,
            this.m_toolStripButtonHideBottom,
            this.m_toolStripButtonOnlyList});
            this.m_toolStrip2.Location = new System.Drawing.Point(0, 25);
            this.m_toolStrip2.Name = "m_toolStrip2";
            this.m_toolStrip2.Size = new System.Drawing.Size(787, 31);
            this.m_toolStrip2.TabIndex = 1;
            this.m_toolStrip2.Text = "toolStrip2";
			// 
			// m_toolStripDropDownButtonFile
			// 
            this.m_toolStripDropDownButtonFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripDropDownButtonFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemOpenTextStyleFile,
            this.m_ToolStripMenuItemCloseTextStyleFile,
            this.m_toolStripSeparatorFile,
            this.m_ToolStripMenuItemImportTextStyleFile,
            this.m_ToolStripMenuItemExportTextStyleFile,
            this.m_toolStripSeparatorQuit,
            this.m_ToolStripMenuItemExit});
            this.m_toolStripDropDownButtonFile.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButtonFile.Image")));
            this.m_toolStripDropDownButtonFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButtonFile.Name = "m_toolStripDropDownButtonFile";
            this.m_toolStripDropDownButtonFile.Size = new System.Drawing.Size(40, 28);
            this.m_toolStripDropDownButtonFile.Text = "File";
			// 
			// m_ToolStripMenuItemOpenTextStyleFile
			// 
            this.m_ToolStripMenuItemOpenTextStyleFile.Name = "m_ToolStripMenuItemOpenTextStyleFile";
            this.m_ToolStripMenuItemOpenTextStyleFile.Size = new System.Drawing.Size(186, 22);
            this.m_ToolStripMenuItemOpenTextStyleFile.Text = "OpenTextStyleFile";
            this.m_ToolStripMenuItemOpenTextStyleFile.Click += new System.EventHandler(this.m_ToolStripMenuItemOpenTextStyleFile_Click);
			// 
			// m_ToolStripMenuItemCloseTextStyleFile
			// 
            this.m_ToolStripMenuItemCloseTextStyleFile.Name = "m_ToolStripMenuItemCloseTextStyleFile";
            this.m_ToolStripMenuItemCloseTextStyleFile.Size = new System.Drawing.Size(186, 22);
            this.m_ToolStripMenuItemCloseTextStyleFile.Text = "CloseTextStyleFile";
            this.m_ToolStripMenuItemCloseTextStyleFile.Click += new System.EventHandler(this.m_ToolStripMenuItemCloseTextStyleFile_Click);
			// 
			// m_toolStripSeparatorFile
			// 
            this.m_toolStripSeparatorFile.Name = "m_toolStripSeparatorFile";
            this.m_toolStripSeparatorFile.Size = new System.Drawing.Size(183, 6);
			// 
			// m_ToolStripMenuItemImportTextStyleFile
			// 
            this.m_ToolStripMenuItemImportTextStyleFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemImportTextStyleFolder,
            this.m_ToolStripMenuItemImportSingleTextStyleFile});
            this.m_ToolStripMenuItemImportTextStyleFile.Name = "m_ToolStripMenuItemImportTextStyleFile";
            this.m_ToolStripMenuItemImportTextStyleFile.Size = new System.Drawing.Size(186, 22);
            this.m_ToolStripMenuItemImportTextStyleFile.Text = "ImportTextStyleFile";
			// 
			// m_ToolStripMenuItemImportTextStyleFolder
			// 
            this.m_ToolStripMenuItemImportTextStyleFolder.Name = "m_ToolStripMenuItemImportTextStyleFolder";
            this.m_ToolStripMenuItemImportTextStyleFolder.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemImportTextStyleFolder.Text = "ImportTextStyleFolder";
            this.m_ToolStripMenuItemImportTextStyleFolder.Click += new System.EventHandler(this.m_ToolStripMenuItemImportTextStyleFolder_Click);
			// 
			// m_ToolStripMenuItemImportSingleTextStyleFile
			// 
            this.m_ToolStripMenuItemImportSingleTextStyleFile.Name = "m_ToolStripMenuItemImportSingleTextStyleFile";
            this.m_ToolStripMenuItemImportSingleTextStyleFile.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemImportSingleTextStyleFile.Text = "ImportSingleTextStyleFile";
            this.m_ToolStripMenuItemImportSingleTextStyleFile.Click += new System.EventHandler(this.m_ToolStripMenuItemImportSingleTextStyleFile_Click);
			// 
			// m_ToolStripMenuItemExportTextStyleFile
			// 
            this.m_ToolStripMenuItemExportTextStyleFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemExportTextStyleFolder,
            this.m_ToolStripMenuItemExportAppointTextStyleFile});
            this.m_ToolStripMenuItemExportTextStyleFile.Name = "m_ToolStripMenuItemExportTextStyleFile";
            this.m_ToolStripMenuItemExportTextStyleFile.Size = new System.Drawing.Size(186, 22);
            this.m_ToolStripMenuItemExportTextStyleFile.Text = "ExportTextStyleFile";
			// 
			// m_ToolStripMenuItemExportTextStyleFolder
			// 
            this.m_ToolStripMenuItemExportTextStyleFolder.Name = "m_ToolStripMenuItemExportTextStyleFolder";
            this.m_ToolStripMenuItemExportTextStyleFolder.Size = new System.Drawing.Size(230, 22);
            this.m_ToolStripMenuItemExportTextStyleFolder.Text = "ExportTextStyleFolder";
            this.m_ToolStripMenuItemExportTextStyleFolder.Click += new System.EventHandler(this.m_ToolStripMenuItemExportTextStyleFolder_Click);
			// 
			// m_ToolStripMenuItemExportAppointTextStyleFile
			// 
            this.m_ToolStripMenuItemExportAppointTextStyleFile.Name = "m_ToolStripMenuItemExportAppointTextStyleFile";
            this.m_ToolStripMenuItemExportAppointTextStyleFile.Size = new System.Drawing.Size(230, 22);
            this.m_ToolStripMenuItemExportAppointTextStyleFile.Text = "ExportAppointTextStyleFile";
            this.m_ToolStripMenuItemExportAppointTextStyleFile.Click += new System.EventHandler(this.m_ToolStripMenuItemExportAppointTextStyleFile_Click);
			// 
			// m_toolStripSeparatorQuit
			// 
            this.m_toolStripSeparatorQuit.Name = "m_toolStripSeparatorQuit";
            this.m_toolStripSeparatorQuit.Size = new System.Drawing.Size(183, 6);
			// 
			// m_ToolStripMenuItemExit
			// 
            this.m_ToolStripMenuItemExit.Name = "m_ToolStripMenuItemExit";
            this.m_ToolStripMenuItemExit.Size = new System.Drawing.Size(186, 22);
            this.m_ToolStripMenuItemExit.Text = "Exit";
            this.m_ToolStripMenuItemExit.Click += new System.EventHandler(this.m_ToolStripMenuItemExit_Click);
			// 
			// m_toolStripDropDownButtonEdit
			// 
            this.m_toolStripDropDownButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripDropDownButtonEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPaste,
            this.m_ToolStripMenuItemCopy,
            this.m_toolStripSeparatorEdit,
            this.m_ToolStripMenuItemNewGroup,
            this.m_toolStripSeparatorNewGroup,
            this.m_ToolStripMenuItemDelete,
            this.m_ToolStripMenuItemRename});
            this.m_toolStripDropDownButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButtonEdit.Image")));
            this.m_toolStripDropDownButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButtonEdit.Name = "m_toolStripDropDownButtonEdit";
            this.m_toolStripDropDownButtonEdit.Size = new System.Drawing.Size(43, 28);
            this.m_toolStripDropDownButtonEdit.Text = "Edit";
            this.m_toolStripDropDownButtonEdit.DropDownOpening += new System.EventHandler(this.m_toolStripDropDownButtonEdit_DropDownOpening);
			// 
			// m_ToolStripMenuItemPaste
			// 
            this.m_ToolStripMenuItemPaste.Name = "m_ToolStripMenuItemPaste";
            this.m_ToolStripMenuItemPaste.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemPaste.Text = "Paste";
            this.m_ToolStripMenuItemPaste.Click += new System.EventHandler(this.m_ToolStripMenuItemPaste_Click);
			// 
			// m_ToolStripMenuItemCopy
			// 
            this.m_ToolStripMenuItemCopy.Name = "m_ToolStripMenuItemCopy";
            this.m_ToolStripMenuItemCopy.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemCopy.Text = "Copy";
            this.m_ToolStripMenuItemCopy.Click += new System.EventHandler(this.m_ToolStripMenuItemCopy_Click);
			// 
			// m_toolStripSeparatorEdit
			// 
            this.m_toolStripSeparatorEdit.Name = "m_toolStripSeparatorEdit";
            this.m_toolStripSeparatorEdit.Size = new System.Drawing.Size(136, 6);
			// 
			// m_ToolStripMenuItemNewGroup
			// 
            this.m_ToolStripMenuItemNewGroup.Name = "m_ToolStripMenuItemNewGroup";
            this.m_ToolStripMenuItemNewGroup.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemNewGroup.Text = "NewGroup";
            this.m_ToolStripMenuItemNewGroup.Click += new System.EventHandler(this.m_ToolStripMenuItemNewGroup_Click);
			// 
			// m_toolStripSeparatorNewGroup
			// 
            this.m_toolStripSeparatorNewGroup.Name = "m_toolStripSeparatorNewGroup";
            this.m_toolStripSeparatorNewGroup.Size = new System.Drawing.Size(136, 6);
			// 
			// m_ToolStripMenuItemDelete
			// 
            this.m_ToolStripMenuItemDelete.Name = "m_ToolStripMenuItemDelete";
            this.m_ToolStripMenuItemDelete.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemDelete.Text = "Delete";
            this.m_ToolStripMenuItemDelete.Click += new System.EventHandler(this.m_ToolStripMenuItemDelete_Click);
			// 
			// m_ToolStripMenuItemRename
			// 
            this.m_ToolStripMenuItemRename.Name = "m_ToolStripMenuItemRename";
            this.m_ToolStripMenuItemRename.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemRename.Text = "Rename";
            this.m_ToolStripMenuItemRename.Click += new System.EventHandler(this.m_ToolStripMenuItemRename_Click);
			// 
			// m_toolStripLabelIconStyle
			// 
            this.m_toolStripLabelIconStyle.Name = "m_toolStripLabelIconStyle";
            this.m_toolStripLabelIconStyle.Size = new System.Drawing.Size(152, 28);
            this.m_toolStripLabelIconStyle.Text = "                    IconStyle：";
			// 
			// m_toolStripButtonLargeIcon
			// 
            this.m_toolStripButtonLargeIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonLargeIcon.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonLargeIcon.Image")));
            this.m_toolStripButtonLargeIcon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonLargeIcon.Name = "m_toolStripButtonLargeIcon";
            this.m_toolStripButtonLargeIcon.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonLargeIcon.Text = "LargeIcon";
            this.m_toolStripButtonLargeIcon.Click += new System.EventHandler(this.m_toolStripButtonLargeIcon_Click);
			// 
			// m_toolStripButtonSmallIcon
			// 
            this.m_toolStripButtonSmallIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSmallIcon.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSmallIcon.Image")));
            this.m_toolStripButtonSmallIcon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSmallIcon.Name = "m_toolStripButtonSmallIcon";
            this.m_toolStripButtonSmallIcon.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSmallIcon.Text = "SmallIcon";
            this.m_toolStripButtonSmallIcon.Click += new System.EventHandler(this.m_toolStripButtonSmallIcon_Click);
			// 
			// m_toolStripButtonList
			// 
            this.m_toolStripButtonList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonList.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonList.Image")));
            this.m_toolStripButtonList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonList.Name = "m_toolStripButtonList";
            this.m_toolStripButtonList.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonList.Text = "List";
            this.m_toolStripButtonList.Click += new System.EventHandler(this.m_toolStripButtonList_Click);
			// 
			// m_toolStripButtonDetails
			// 
            this.m_toolStripButtonDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDetails.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDetails.Image")));
            this.m_toolStripButtonDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDetails.Name = "m_toolStripButtonDetails";
            this.m_toolStripButtonDetails.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDetails.Text = "Details";
            this.m_toolStripButtonDetails.Click += new System.EventHandler(this.m_toolStripButtonDetails_Click);
			// 
			// m_toolStripSeparatorWindowLayout
			// 
            this.m_toolStripSeparatorWindowLayout.Name = "m_toolStripSeparatorWindowLayout";
            this.m_toolStripSeparatorWindowLayout.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripLabelWindowLayout
			// 
            this.m_toolStripLabelWindowLayout.Name = "m_toolStripLabelWindowLayout";
            this.m_toolStripLabelWindowLayout.Size = new System.Drawing.Size(105, 28);
            this.m_toolStripLabelWindowLayout.Text = "WindowLayout：";
			// 
			// m_toolStripButtonWholeShow
			// 
            this.m_toolStripButtonWholeShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonWholeShow.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonWholeShow.Image")));
            this.m_toolStripButtonWholeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonWholeShow.Name = "m_toolStripButtonWholeShow";
            this.m_toolStripButtonWholeShow.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonWholeShow.Text = "WholeShow";
            this.m_toolStripButtonWholeShow.Click += new System.EventHandler(this.m_toolStripButtonWholeShow_Click);
			// 
			// m_toolStripButtonHideLeft
			// 
            this.m_toolStripButtonHideLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonHideLeft.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonHideLeft.Image")));
            this.m_toolStripButtonHideLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonHideLeft.Name = "m_toolStripButtonHideLeft";
            this.m_toolStripButtonHideLeft.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonHideLeft.Text = "HideLeft";
            this.m_toolStripButtonHideLeft.Click += new System.EventHandler(this.m_toolStripButtonHideLeft_Click);
			// 
			// m_toolStripButtonHideBottom
			// 
            this.m_toolStripButtonHideBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonHideBottom.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonHideBottom.Image")));
            this.m_toolStripButtonHideBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonHideBottom.Name = "m_toolStripButtonHideBottom";
            this.m_toolStripButtonHideBottom.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonHideBottom.Text = "HideBottom";
            this.m_toolStripButtonHideBottom.Click += new System.EventHandler(this.m_toolStripButtonHideBottom_Click);
			// 
			// m_toolStripButtonOnlyList
			// 
            this.m_toolStripButtonOnlyList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonOnlyList.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonOnlyList.Image")));
            this.m_toolStripButtonOnlyList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonOnlyList.Name = "m_toolStripButtonOnlyList";
            this.m_toolStripButtonOnlyList.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonOnlyList.Text = "OnlyList";
            this.m_toolStripButtonOnlyList.Click += new System.EventHandler(this.m_toolStripButtonOnlyList_Click);
			// 
			// m_panelBasicInfo
			// 
            this.m_panelBasicInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_panelBasicInfo.Controls.Add(this.m_groupBoxBasicInfo);
            this.m_panelBasicInfo.Controls.Add(this.m_groupBoxFontEffect);
            this.m_panelBasicInfo.Controls.Add(this.m_groupBoxPreview);
            this.m_panelBasicInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelBasicInfo.Location = new System.Drawing.Point(0, 349);
            this.m_panelBasicInfo.Name = "m_panelBasicInfo";
            this.m_panelBasicInfo.Size = new System.Drawing.Size(787, 132);
            this.m_panelBasicInfo.TabIndex = 5;
			// 
			// m_groupBoxBasicInfo
			// 
            this.m_groupBoxBasicInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBasicInfo.Controls.Add(this.m_colorButtonBackColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelBackColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelForeColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_colorButtonForeColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_numericUpDownFontWidth);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_numericUpDownRotation);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_numericUpDownFontHeight);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_comboBoxFontSize);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_comboBoxFontName);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_comboBoxAlignment);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelFontName);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelFontSize);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelHeight);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelWidth);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelAlignment);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelRotation);
            this.m_groupBoxBasicInfo.Location = new System.Drawing.Point(223, 2);
            this.m_groupBoxBasicInfo.Name = "m_groupBoxBasicInfo";
            this.m_groupBoxBasicInfo.Size = new System.Drawing.Size(366, 123);
            this.m_groupBoxBasicInfo.TabIndex = 0;
            this.m_groupBoxBasicInfo.TabStop = false;
            this.m_groupBoxBasicInfo.Text = "BasicInfo";
			// 
			// m_labelBackColor
			// 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackColor.Location = new System.Drawing.Point(185, 96);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelBackColor.TabIndex = 14;
            this.m_labelBackColor.Text = "BackColor:";
			// 
			// m_labelForeColor
			// 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForeColor.Location = new System.Drawing.Point(6, 96);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelForeColor.TabIndex = 12;
            this.m_labelForeColor.Text = "ForeColor:";
			// 
			// m_numericUpDownFontWidth
			// 
            this.m_numericUpDownFontWidth.DecimalPlaces = 2;
            this.m_numericUpDownFontWidth.Location = new System.Drawing.Point(257, 39);
            this.m_numericUpDownFontWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownFontWidth.Name = "m_numericUpDownFontWidth";
            this.m_numericUpDownFontWidth.Size = new System.Drawing.Size(100, 21);
            this.m_numericUpDownFontWidth.TabIndex = 7;
            this.m_numericUpDownFontWidth.ValueChanged += new System.EventHandler(this.m_numericUpDownFontWidth_ValueChanged);
			// 
			// m_numericUpDownRotation
			// 
            this.m_numericUpDownRotation.Location = new System.Drawing.Point(257, 65);
            this.m_numericUpDownRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotation.Name = "m_numericUpDownRotation";
            this.m_numericUpDownRotation.Size = new System.Drawing.Size(100, 21);
            this.m_numericUpDownRotation.TabIndex = 11;
            this.m_numericUpDownRotation.ValueChanged += new System.EventHandler(this.m_numericUpDownRotation_ValueChanged);
			// 
			// m_numericUpDownFontHeight
			// 
            this.m_numericUpDownFontHeight.DecimalPlaces = 2;
            this.m_numericUpDownFontHeight.Location = new System.Drawing.Point(76, 39);
            this.m_numericUpDownFontHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownFontHeight.Name = "m_numericUpDownFontHeight";
            this.m_numericUpDownFontHeight.Size = new System.Drawing.Size(100, 21);
            this.m_numericUpDownFontHeight.TabIndex = 5;
            this.m_numericUpDownFontHeight.TextChanged += new System.EventHandler(this.m_numericUpDownFontHeight_TextChanged);
			// 
			// m_comboBoxFontSize
			// 
            this.m_comboBoxFontSize.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFontSize.FormattingEnabled = true;
            this.m_comboBoxFontSize.Location = new System.Drawing.Point(257, 13);
            this.m_comboBoxFontSize.Name = "m_comboBoxFontSize";
            this.m_comboBoxFontSize.Size = new System.Drawing.Size(100, 20);
            this.m_comboBoxFontSize.TabIndex = 3;
            this.m_comboBoxFontSize.ValueChanged += new SuperMap.Desktop.UI.ComboBoxNumeric.ValueChangedEventHandler(this.m_comboBoxFontSize_ValueChanged);
			// 
			// m_comboBoxFontName
			// 
            this.m_comboBoxFontName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFontName.FormattingEnabled = true;
            this.m_comboBoxFontName.Location = new System.Drawing.Point(76, 13);
            this.m_comboBoxFontName.Name = "m_comboBoxFontName";
            this.m_comboBoxFontName.Size = new System.Drawing.Size(100, 20);
            this.m_comboBoxFontName.TabIndex = 1;
            this.m_comboBoxFontName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFontName_SelectedIndexChanged);
			// 
			// m_comboBoxAlignment
			// 
            this.m_comboBoxAlignment.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAlignment.DisplayMember = "dfd";
            this.m_comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlignment.FormattingEnabled = true;
            this.m_comboBoxAlignment.Location = new System.Drawing.Point(76, 66);
            this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
            this.m_comboBoxAlignment.Size = new System.Drawing.Size(100, 20);
            this.m_comboBoxAlignment.TabIndex = 9;
            this.m_comboBoxAlignment.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAlignment_SelectedIndexChanged);
			// 
			// m_labelFontName
			// 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontName.Location = new System.Drawing.Point(6, 18);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontName.TabIndex = 0;
            this.m_labelFontName.Text = "FontName:";
			// 
			// m_labelFontSize
			// 
            this.m_labelFontSize.AutoSize = true;
            this.m_labelFontSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontSize.Location = new System.Drawing.Point(185, 18);
            this.m_labelFontSize.Name = "m_labelFontSize";
            this.m_labelFontSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontSize.TabIndex = 2;
            this.m_labelFontSize.Text = "FontSize:";
			// 
			// m_labelHeight
			// 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 45);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 4;
            this.m_labelHeight.Text = "Height:";
			// 
			// m_labelWidth
			// 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(185, 45);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 6;
            this.m_labelWidth.Text = "Width:";
			// 
			// m_labelAlignment
			// 
            this.m_labelAlignment.AutoSize = true;
            this.m_labelAlignment.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlignment.Location = new System.Drawing.Point(6, 72);
            this.m_labelAlignment.Name = "m_labelAlignment";
            this.m_labelAlignment.Size = new System.Drawing.Size(65, 12);
            this.m_labelAlignment.TabIndex = 8;
            this.m_labelAlignment.Text = "Alignment:";
			// 
			// m_labelRotation
			// 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotation.Location = new System.Drawing.Point(185, 72);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 10;
            this.m_labelRotation.Text = "Rotation:";
			// 
			// m_groupBoxFontEffect
			// 
            this.m_groupBoxFontEffect.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxBold);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxStrikeout);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxItalic);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxUnderline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxShadow);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxFixedSize);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxOutline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxTransparent);
            this.m_groupBoxFontEffect.Location = new System.Drawing.Point(595, 2);
            this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
            this.m_groupBoxFontEffect.Size = new System.Drawing.Size(183, 123);
            this.m_groupBoxFontEffect.TabIndex = 2;
            this.m_groupBoxFontEffect.TabStop = false;
            this.m_groupBoxFontEffect.Text = "FontEffect";
			// 
			// m_checkBoxBold
			// 
            this.m_checkBoxBold.AutoSize = true;
            this.m_checkBoxBold.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBold.Location = new System.Drawing.Point(10, 17);
            this.m_checkBoxBold.Name = "m_checkBoxBold";
            this.m_checkBoxBold.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxBold.TabIndex = 0;
            this.m_checkBoxBold.Text = "Bold";
            this.m_checkBoxBold.UseVisualStyleBackColor = true;
            this.m_checkBoxBold.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			// 
			// m_checkBoxStrikeout
			// 
            this.m_checkBoxStrikeout.AutoSize = true;
            this.m_checkBoxStrikeout.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStrikeout.Location = new System.Drawing.Point(86, 17);
            this.m_checkBoxStrikeout.Name = "m_checkBoxStrikeout";
            this.m_checkBoxStrikeout.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxStrikeout.TabIndex = 1;
            this.m_checkBoxStrikeout.Text = "Strikeout";
            this.m_checkBoxStrikeout.UseVisualStyleBackColor = true;
            this.m_checkBoxStrikeout.CheckedChanged += new System.EventHandler(this.m_checkBoxStrikeout_CheckedChanged);
			// 
			// m_checkBoxItalic
			// 
            this.m_checkBoxItalic.AutoSize = true;
            this.m_checkBoxItalic.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxItalic.Location = new System.Drawing.Point(10, 43);
            this.m_checkBoxItalic.Name = "m_checkBoxItalic";
            this.m_checkBoxItalic.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxItalic.TabIndex = 2;
            this.m_checkBoxItalic.Text = "Italic";
            this.m_checkBoxItalic.UseVisualStyleBackColor = true;
            this.m_checkBoxItalic.CheckedChanged += new System.EventHandler(this.m_checkBoxItalic_CheckedChanged);
			// 
			// m_checkBoxUnderline
			// 
            this.m_checkBoxUnderline.AutoSize = true;
            this.m_checkBoxUnderline.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUnderline.Location = new System.Drawing.Point(86, 43);
            this.m_checkBoxUnderline.Name = "m_checkBoxUnderline";
            this.m_checkBoxUnderline.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxUnderline.TabIndex = 3;
            this.m_checkBoxUnderline.Text = "Underline";
            this.m_checkBoxUnderline.UseVisualStyleBackColor = true;
            this.m_checkBoxUnderline.CheckedChanged += new System.EventHandler(this.m_checkBoxUnderline_CheckedChanged);
			// 
			// m_checkBoxShadow
			// 
            this.m_checkBoxShadow.AutoSize = true;
            this.m_checkBoxShadow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShadow.Location = new System.Drawing.Point(10, 69);
            this.m_checkBoxShadow.Name = "m_checkBoxShadow";
            this.m_checkBoxShadow.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxShadow.TabIndex = 4;
            this.m_checkBoxShadow.Text = "Shadow";
            this.m_checkBoxShadow.UseVisualStyleBackColor = true;
            this.m_checkBoxShadow.CheckedChanged += new System.EventHandler(this.m_checkBoxShadow_CheckedChanged);
			// 
			// m_checkBoxFixedSize
			// 
            this.m_checkBoxFixedSize.AutoSize = true;
            this.m_checkBoxFixedSize.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFixedSize.Location = new System.Drawing.Point(86, 69);
            this.m_checkBoxFixedSize.Name = "m_checkBoxFixedSize";
            this.m_checkBoxFixedSize.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxFixedSize.TabIndex = 5;
            this.m_checkBoxFixedSize.Text = "FixedSize";
            this.m_checkBoxFixedSize.UseVisualStyleBackColor = true;
            this.m_checkBoxFixedSize.CheckedChanged += new System.EventHandler(this.m_checkBoxFixedSize_CheckedChanged);
			// 
			// m_checkBoxOutline
			// 
            this.m_checkBoxOutline.AutoSize = true;
            this.m_checkBoxOutline.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOutline.Location = new System.Drawing.Point(10, 95);
            this.m_checkBoxOutline.Name = "m_checkBoxOutline";
            this.m_checkBoxOutline.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxOutline.TabIndex = 6;
            this.m_checkBoxOutline.Text = "Outline";
            this.m_checkBoxOutline.UseVisualStyleBackColor = true;
            this.m_checkBoxOutline.CheckedChanged += new System.EventHandler(this.m_checkBoxOutline_CheckedChanged);
			// 
			// m_checkBoxTransparent
			// 
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(86, 95);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxTransparent.TabIndex = 7;
            this.m_checkBoxTransparent.Text = "Transparent";
            this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
            this.m_checkBoxTransparent.CheckedChanged += new System.EventHandler(this.m_checkBoxTransparent_CheckedChanged);
			// 
			// m_groupBoxPreview
			// 
            this.m_groupBoxPreview.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPreview.Location = new System.Drawing.Point(12, 2);
            this.m_groupBoxPreview.Name = "m_groupBoxPreview";
            this.m_groupBoxPreview.Size = new System.Drawing.Size(200, 123);
            this.m_groupBoxPreview.TabIndex = 0;
            this.m_groupBoxPreview.TabStop = false;
            this.m_groupBoxPreview.Text = "Preview";
			// 
			// m_panelResult
			// 
            this.m_panelResult.BackColor = System.Drawing.Color.Transparent;
            this.m_panelResult.Controls.Add(this.m_buttonOk);
            this.m_panelResult.Controls.Add(this.m_buttonCancel);
            this.m_panelResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelResult.Location = new System.Drawing.Point(0, 481);
            this.m_panelResult.Name = "m_panelResult";
            this.m_panelResult.Size = new System.Drawing.Size(787, 37);
            this.m_panelResult.TabIndex = 6;
			// 
			// m_buttonOk
			// 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOk.Location = new System.Drawing.Point(615, 7);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 23;
            this.m_buttonOk.Text = "ok";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
			// 
			// m_buttonCancel
			// 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(705, 7);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 24;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_contextMenuStripChildNodesRelating
			// 
            this.m_contextMenuStripChildNodesRelating.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemChildNodeNewGroup,
            this.m_ToolStripMenuItemChildNodeRename,
            this.m_ToolStripMenuItemChildNodeCopy,
            this.m_ToolStripMenuItemChildNodePaste,
            this.m_ToolStripMenuItemChildNodeDelete,
            this.m_toolStripSeparatorChildNode,
            this.m_ToolStripMenuItemChildNodeExport,
            this.openFolderToolStripMenuItem1});
            this.m_contextMenuStripChildNodesRelating.Name = "contextMenuStrip1";
            this.m_contextMenuStripChildNodesRelating.Size = new System.Drawing.Size(146, 164);
			// 
			// m_ToolStripMenuItemChildNodeNewGroup
			// 
            this.m_ToolStripMenuItemChildNodeNewGroup.Name = "m_ToolStripMenuItemChildNodeNewGroup";
            this.m_ToolStripMenuItemChildNodeNewGroup.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemChildNodeNewGroup.Text = "NewGroup";
            this.m_ToolStripMenuItemChildNodeNewGroup.Click += new System.EventHandler(this.m_ToolStripMenuItemChildNodeNewGroup_Click);
			// 
			// m_ToolStripMenuItemChildNodeRename
			// 
            this.m_ToolStripMenuItemChildNodeRename.Name = "m_ToolStripMenuItemChildNodeRename";
            this.m_ToolStripMenuItemChildNodeRename.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemChildNodeRename.Text = "Rename";
            this.m_ToolStripMenuItemChildNodeRename.Click += new System.EventHandler(this.m_ToolStripMenuItemChildNodeRename_Click);
			// 
			// m_ToolStripMenuItemChildNodeCopy
			// 
            this.m_ToolStripMenuItemChildNodeCopy.Name = "m_ToolStripMenuItemChildNodeCopy";
            this.m_ToolStripMenuItemChildNodeCopy.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemChildNodeCopy.Text = "Copy";
            this.m_ToolStripMenuItemChildNodeCopy.Click += new System.EventHandler(this.m_ToolStripMenuItemChildNodeCopy_Click);
			// 
			// m_ToolStripMenuItemChildNodePaste
			// 
            this.m_ToolStripMenuItemChildNodePaste.Name = "m_ToolStripMenuItemChildNodePaste";
            this.m_ToolStripMenuItemChildNodePaste.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemChildNodePaste.Text = "Paste";
            this.m_ToolStripMenuItemChildNodePaste.Click += new System.EventHandler(this.m_ToolStripMenuItemChildNodePaste_Click);
			// 
			// m_ToolStripMenuItemChildNodeDelete
			// 
            this.m_ToolStripMenuItemChildNodeDelete.Name = "m_ToolStripMenuItemChildNodeDelete";
            this.m_ToolStripMenuItemChildNodeDelete.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemChildNodeDelete.Text = "Delete";
            this.m_ToolStripMenuItemChildNodeDelete.Click += new System.EventHandler(this.m_ToolStripMenuItemChildNodeDelete_Click);
			// 
			// m_toolStripSeparatorChildNode
			// 
            this.m_toolStripSeparatorChildNode.Name = "m_toolStripSeparatorChildNode";
            this.m_toolStripSeparatorChildNode.Size = new System.Drawing.Size(142, 6);
			// 
			// m_ToolStripMenuItemChildNodeExport
			// 
            this.m_ToolStripMenuItemChildNodeExport.Name = "m_ToolStripMenuItemChildNodeExport";
            this.m_ToolStripMenuItemChildNodeExport.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemChildNodeExport.Text = "Export";
            this.m_ToolStripMenuItemChildNodeExport.Click += new System.EventHandler(this.m_ToolStripMenuItemChildNodeExport_Click);
			// 
			// openFolderToolStripMenuItem1
			// 
            this.openFolderToolStripMenuItem1.Name = "openFolderToolStripMenuItem1";
            this.openFolderToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.openFolderToolStripMenuItem1.Text = "OpenFolder";
            this.openFolderToolStripMenuItem1.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
			// 
			// m_contextMenuStripRootNodeRelating
			// 
            this.m_contextMenuStripRootNodeRelating.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemRootNodeNewGroup,
            this.m_ToolStripMenuItemRootNodeRename,
            this.m_toolStripSeparatorRootNodeRelating,
            this.m_ToolStripMenuItemRootNodePaste,
            this.m_toolStripSeparatorRootNodeRelating1,
            this.m_ToolStripMenuItemRootNodeExport,
            this.m_ToolStripMenuItemRootNodeImport,
            this.openFolderToolStripMenuItem});
            this.m_contextMenuStripRootNodeRelating.Name = "contextMenuStrip2";
            this.m_contextMenuStripRootNodeRelating.Size = new System.Drawing.Size(146, 148);
			// 
			// m_ToolStripMenuItemRootNodeNewGroup
			// 
            this.m_ToolStripMenuItemRootNodeNewGroup.Name = "m_ToolStripMenuItemRootNodeNewGroup";
            this.m_ToolStripMenuItemRootNodeNewGroup.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemRootNodeNewGroup.Text = "NewGroup";
            this.m_ToolStripMenuItemRootNodeNewGroup.Click += new System.EventHandler(this.m_ToolStripMenuItemRootNodeNewGroup_Click);
			// 
			// m_ToolStripMenuItemRootNodeRename
			// 
            this.m_ToolStripMenuItemRootNodeRename.Name = "m_ToolStripMenuItemRootNodeRename";
            this.m_ToolStripMenuItemRootNodeRename.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemRootNodeRename.Text = "Rename";
            this.m_ToolStripMenuItemRootNodeRename.Click += new System.EventHandler(this.m_ToolStripMenuItemRootNodeRename_Click);
			// 
			// m_toolStripSeparatorRootNodeRelating
			// 
            this.m_toolStripSeparatorRootNodeRelating.Name = "m_toolStripSeparatorRootNodeRelating";
            this.m_toolStripSeparatorRootNodeRelating.Size = new System.Drawing.Size(142, 6);
			// 
			// m_ToolStripMenuItemRootNodePaste
			// 
            this.m_ToolStripMenuItemRootNodePaste.Name = "m_ToolStripMenuItemRootNodePaste";
            this.m_ToolStripMenuItemRootNodePaste.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemRootNodePaste.Text = "Paste";
            this.m_ToolStripMenuItemRootNodePaste.Click += new System.EventHandler(this.m_ToolStripMenuItemRootNodePaste_Click);
			// 
			// m_toolStripSeparatorRootNodeRelating1
			// 
            this.m_toolStripSeparatorRootNodeRelating1.Name = "m_toolStripSeparatorRootNodeRelating1";
            this.m_toolStripSeparatorRootNodeRelating1.Size = new System.Drawing.Size(142, 6);
			// 
			// m_ToolStripMenuItemRootNodeExport
			// 
            this.m_ToolStripMenuItemRootNodeExport.Name = "m_ToolStripMenuItemRootNodeExport";
            this.m_ToolStripMenuItemRootNodeExport.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemRootNodeExport.Text = "Export";
            this.m_ToolStripMenuItemRootNodeExport.Click += new System.EventHandler(this.m_ToolStripMenuItemRootNodeExport_Click);
			// 
			// m_ToolStripMenuItemRootNodeImport
			// 
            this.m_ToolStripMenuItemRootNodeImport.Name = "m_ToolStripMenuItemRootNodeImport";
            this.m_ToolStripMenuItemRootNodeImport.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemRootNodeImport.Text = "Import";
            this.m_ToolStripMenuItemRootNodeImport.Click += new System.EventHandler(this.m_ToolStripMenuItemRootNodeImport_Click);
			// 
			// openFolderToolStripMenuItem
			// 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.openFolderToolStripMenuItem.Text = "OpenFolder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
			// 
			// m_contextMenuStripListViewRelating
			// 
            this.m_contextMenuStripListViewRelating.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemListViewIconStyle,
            this.m_ToolStripMenuItemListViewCopy,
            this.m_ToolStripMenuItemListViewPaste,
            this.m_ToolStripMenuItemListViewRename,
            this.m_toolStripMenuItemListViewModify,
            this.m_ToolStripMenuItemListViewDelete,
            this.m_toolStripSeparatorListViewRelating0,
            this.m_toolStripMenuItemListViewNewTextStyleTemplate,
            this.m_toolStripSeparatorListViewRelating1,
            this.m_ToolStripMenuItemListViewExport,
            this.openFolderToolStripMenuItem2});
            this.m_contextMenuStripListViewRelating.Name = "m_contextMenuStripListViewRelating";
            this.m_contextMenuStripListViewRelating.Size = new System.Drawing.Size(208, 214);
			// 
			// m_ToolStripMenuItemListViewIconStyle
			// 
            this.m_ToolStripMenuItemListViewIconStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemListViewSmallIcon,
            this.m_ToolStripMenuItemListViewLargeIcon,
            this.m_ToolStripMenuItemListViewList,
            this.m_ToolStripMenuItemListViewDetails});
            this.m_ToolStripMenuItemListViewIconStyle.Name = "m_ToolStripMenuItemListViewIconStyle";
            this.m_ToolStripMenuItemListViewIconStyle.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemListViewIconStyle.Text = "IconStyle";
			// 
			// m_ToolStripMenuItemListViewSmallIcon
			// 
            this.m_ToolStripMenuItemListViewSmallIcon.Name = "m_ToolStripMenuItemListViewSmallIcon";
            this.m_ToolStripMenuItemListViewSmallIcon.Size = new System.Drawing.Size(134, 22);
            this.m_ToolStripMenuItemListViewSmallIcon.Text = "SmallIcon";
            this.m_ToolStripMenuItemListViewSmallIcon.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewSmallIcon_Click);
			// 
			// m_ToolStripMenuItemListViewLargeIcon
			// 
            this.m_ToolStripMenuItemListViewLargeIcon.Name = "m_ToolStripMenuItemListViewLargeIcon";
            this.m_ToolStripMenuItemListViewLargeIcon.Size = new System.Drawing.Size(134, 22);
            this.m_ToolStripMenuItemListViewLargeIcon.Text = "LargeIcon";
            this.m_ToolStripMenuItemListViewLargeIcon.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewLargeIcon_Click);
			// 
			// m_ToolStripMenuItemListViewList
			// 
            this.m_ToolStripMenuItemListViewList.Name = "m_ToolStripMenuItemListViewList";
            this.m_ToolStripMenuItemListViewList.Size = new System.Drawing.Size(134, 22);
            this.m_ToolStripMenuItemListViewList.Text = "List";
            this.m_ToolStripMenuItemListViewList.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewList_Click);
			// 
			// m_ToolStripMenuItemListViewDetails
			// 
            this.m_ToolStripMenuItemListViewDetails.Name = "m_ToolStripMenuItemListViewDetails";
            this.m_ToolStripMenuItemListViewDetails.Size = new System.Drawing.Size(134, 22);
            this.m_ToolStripMenuItemListViewDetails.Text = "Details";
            this.m_ToolStripMenuItemListViewDetails.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewDetails_Click);
			// 
			// m_ToolStripMenuItemListViewCopy
			// 
            this.m_ToolStripMenuItemListViewCopy.Name = "m_ToolStripMenuItemListViewCopy";
            this.m_ToolStripMenuItemListViewCopy.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemListViewCopy.Text = "Copy";
            this.m_ToolStripMenuItemListViewCopy.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewCopy_Click);
			// 
			// m_ToolStripMenuItemListViewPaste
			// 
            this.m_ToolStripMenuItemListViewPaste.Name = "m_ToolStripMenuItemListViewPaste";
            this.m_ToolStripMenuItemListViewPaste.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemListViewPaste.Text = "Paste";
            this.m_ToolStripMenuItemListViewPaste.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewPaste_Click);
			// 
			// m_ToolStripMenuItemListViewRename
			// 
            this.m_ToolStripMenuItemListViewRename.Name = "m_ToolStripMenuItemListViewRename";
            this.m_ToolStripMenuItemListViewRename.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemListViewRename.Text = "Rename";
            this.m_ToolStripMenuItemListViewRename.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewRename_Click);
			// 
			// m_toolStripMenuItemListViewModify
			// 
            this.m_toolStripMenuItemListViewModify.Name = "m_toolStripMenuItemListViewModify";
            this.m_toolStripMenuItemListViewModify.Size = new System.Drawing.Size(207, 22);
            this.m_toolStripMenuItemListViewModify.Text = "Modify";
            this.m_toolStripMenuItemListViewModify.Click += new System.EventHandler(this.m_toolStripMenuItemListViewModify_Click);
			// 
			// m_ToolStripMenuItemListViewDelete
			// 
            this.m_ToolStripMenuItemListViewDelete.Name = "m_ToolStripMenuItemListViewDelete";
            this.m_ToolStripMenuItemListViewDelete.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemListViewDelete.Text = "Delete";
            this.m_ToolStripMenuItemListViewDelete.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewDelete_Click);
			// 
			// m_toolStripSeparatorListViewRelating0
			// 
            this.m_toolStripSeparatorListViewRelating0.Name = "m_toolStripSeparatorListViewRelating0";
            this.m_toolStripSeparatorListViewRelating0.Size = new System.Drawing.Size(204, 6);
			// 
			// m_toolStripMenuItemListViewNewTextStyleTemplate
			// 
            this.m_toolStripMenuItemListViewNewTextStyleTemplate.Name = "m_toolStripMenuItemListViewNewTextStyleTemplate";
            this.m_toolStripMenuItemListViewNewTextStyleTemplate.Size = new System.Drawing.Size(207, 22);
            this.m_toolStripMenuItemListViewNewTextStyleTemplate.Text = "NewTextStyleTemplate";
            this.m_toolStripMenuItemListViewNewTextStyleTemplate.Click += new System.EventHandler(this.m_toolStripMenuItemListViewNewTextStyleTemplate_Click);
			// 
			// m_toolStripSeparatorListViewRelating1
			// 
            this.m_toolStripSeparatorListViewRelating1.Name = "m_toolStripSeparatorListViewRelating1";
            this.m_toolStripSeparatorListViewRelating1.Size = new System.Drawing.Size(204, 6);
			// 
			// m_ToolStripMenuItemListViewExport
			// 
            this.m_ToolStripMenuItemListViewExport.Name = "m_ToolStripMenuItemListViewExport";
            this.m_ToolStripMenuItemListViewExport.Size = new System.Drawing.Size(207, 22);
            this.m_ToolStripMenuItemListViewExport.Text = "Export";
            this.m_ToolStripMenuItemListViewExport.Click += new System.EventHandler(this.m_ToolStripMenuItemListViewExport_Click);
			// 
			// openFolderToolStripMenuItem2
			// 
            this.openFolderToolStripMenuItem2.Name = "openFolderToolStripMenuItem2";
            this.openFolderToolStripMenuItem2.Size = new System.Drawing.Size(207, 22);
            this.openFolderToolStripMenuItem2.Text = "OpenFolder";
            this.openFolderToolStripMenuItem2.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
			// 
			// m_colorButtonBackColor
			// 
            this.m_colorButtonBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(257, 92);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(100, 21);
            this.m_colorButtonBackColor.TabIndex = 15;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
			// 
			// m_colorButtonForeColor
			// 
            this.m_colorButtonForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(76, 92);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(100, 21);
            this.m_colorButtonForeColor.TabIndex = 13;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
			// 
			// _FormTextStyleManager
			// 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(787, 518);
            this.Controls.Add(this.m_splitContainerParent);
            this.Controls.Add(this.m_toolStrip2);
            this.Controls.Add(this.m_toolStrip1);
            this.Controls.Add(this.m_panelBasicInfo);
            this.Controls.Add(this.m_panelResult);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(793, 550);
            this.Name = "_FormTextStyleManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TextStyleManager";
            this.m_splitContainerParent.Panel1.ResumeLayout(false);
            this.m_splitContainerParent.Panel2.ResumeLayout(false);
            this.m_splitContainerParent.ResumeLayout(false);
            this.m_toolStrip1.ResumeLayout(false);
            this.m_toolStrip1.PerformLayout();
            this.m_toolStrip2.ResumeLayout(false);
            this.m_toolStrip2.PerformLayout();
            this.m_panelBasicInfo.ResumeLayout(false);
            this.m_groupBoxBasicInfo.ResumeLayout(false);
            this.m_groupBoxBasicInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).EndInit();
            this.m_groupBoxFontEffect.ResumeLayout(false);
            this.m_groupBoxFontEffect.PerformLayout();
            this.m_panelResult.ResumeLayout(false);
            this.m_contextMenuStripChildNodesRelating.ResumeLayout(false);
            this.m_contextMenuStripRootNodeRelating.ResumeLayout(false);
            this.m_contextMenuStripListViewRelating.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
