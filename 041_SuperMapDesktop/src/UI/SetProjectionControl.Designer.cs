namespace SuperMap.Desktop.UI
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class SetProjectionControl : UIUserControl
    {
        /// <summary>
        /// Designer layout; all four view-style menus share the same click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetProjectionControl));
            this.m_toolStripTop = new UIToolStrip(this.components);
            this.m_toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSplitButtonHistory = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelPath = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripTextBoxPath = new System.Windows.Forms.ToolStripTextBox();
            this.m_toolStripButtonFresh = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.m_toolStripBottom = new UIToolStrip(this.components);
            this.m_toolStripSplitButtonFile = new System.Windows.Forms.ToolStripSplitButton();
            this.m_openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemImportPrjInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorSel = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemSelectReve = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorDel = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDefault = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonLargeView = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonViewParam = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonGroupAndView = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAllWnd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripLabelDisplay = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripDropDownButtomnShowType = new System.Windows.Forms.ToolStripDropDownButton();
            this.LargeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonAddtofavorite = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonOpenFile = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonNewGroup = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonNewCoordSys = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonApply = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_contextMenuStripItemsGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_treetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LargeToolStripTreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallToolStripTreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ListToolStripTreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DetailsToolStripTreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treetoolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemCreateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuStripItemsTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorT = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemRenameSys = new System.Windows.Forms.ToolStripMenuItem();
            this.m_imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.m_contextMenuStripListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.LargeToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ListToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DetailsToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorLVF = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemListViewPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemListViewCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorLVS = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemListViewCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemListViewModify = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemListViewDel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemAddSelToFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportPrjInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorLVT = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemListViewReName = new System.Windows.Forms.ToolStripMenuItem();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_treeViewfavorite = new UITreeView();
            this.m_contextMenuStripFavorite = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemFView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemList = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFDetial = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportPrjInfoFromFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDelFromDisk = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemReNameDiskFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.m_treeView = new UITreeView();
            this.m_splitContainerView = new System.Windows.Forms.SplitContainer();
            this.m_listView = new System.Windows.Forms.ListView();
            this.m_CurrentPrjCoordsysControl = new _CurrentPrjCoordsysControl();
            this.m_textBoxDescription = new UITextBox();
            this.m_splitContainerParent = new System.Windows.Forms.SplitContainer();
            this.m_toolStripTop.SuspendLayout();
            this.m_toolStripBottom.SuspendLayout();
            this.m_contextMenuStripItemsGroup.SuspendLayout();
            this.m_contextMenuStripItemsTreeView.SuspendLayout();
            this.m_contextMenuStripListView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.m_contextMenuStripFavorite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerView)).BeginInit();
            this.m_splitContainerView.Panel1.SuspendLayout();
            this.m_splitContainerView.Panel2.SuspendLayout();
            this.m_splitContainerView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerParent)).BeginInit();
            this.m_splitContainerParent.Panel1.SuspendLayout();
            this.m_splitContainerParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStripTop
            // 
            this.m_toolStripTop.AutoSize = false;
            this.m_toolStripTop.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonOpen,
            this.m_toolStripButtonSave,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonBack,
            this.m_toolStripButtonForward,
            this.m_toolStripSplitButtonHistory,
            this.m_toolStripSeparator2,
            this.m_toolStripLabelPath,
            this.m_toolStripTextBoxPath,
            this.m_toolStripButtonFresh,
            this.m_toolStripTextBoxSearch});
            this.m_toolStripTop.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripTop.Name = "m_toolStripTop";
            this.m_toolStripTop.Size = new System.Drawing.Size(790, 31);
            this.m_toolStripTop.TabIndex = 0;
            this.m_toolStripTop.SizeChanged += new System.EventHandler(this.m_toolStripTop_SizeChanged);
            // 
            // m_toolStripButtonOpen
            // 
            this.m_toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonOpen.Name = "m_toolStripButtonOpen";
            this.m_toolStripButtonOpen.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonOpen.Click += new System.EventHandler(this.m_toolStripButtonOpen_Click);
            // 
            // m_toolStripButtonSave
            // 
            this.m_toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSave.Name = "m_toolStripButtonSave";
            this.m_toolStripButtonSave.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSave.Click += new System.EventHandler(this.m_toolStripButtonSave_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonBack
            // 
            this.m_toolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonBack.Name = "m_toolStripButtonBack";
            this.m_toolStripButtonBack.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonBack.Click += new System.EventHandler(this.m_toolStripButtonBack_Click);
            // 
            // m_toolStripButtonForward
            // 
            this.m_toolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonForward.Name = "m_toolStripButtonForward";
            this.m_toolStripButtonForward.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonForward.Click += new System.EventHandler(this.m_toolStripButtonForward_Click);
            // 
            // m_toolStripSplitButtonHistory
            // 
            this.m_toolStripSplitButtonHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.m_toolStripSplitButtonHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonHistory.Name = "m_toolStripSplitButtonHistory";
            this.m_toolStripSplitButtonHistory.Size = new System.Drawing.Size(16, 28);
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripLabelPath
            // 
            this.m_toolStripLabelPath.Name = "m_toolStripLabelPath";
            this.m_toolStripLabelPath.Size = new System.Drawing.Size(89, 28);
            this.m_toolStripLabelPath.Text = "CoordSysPath";
            // 
            // m_toolStripTextBoxPath
            // 
            this.m_toolStripTextBoxPath.Name = "m_toolStripTextBoxPath";
            this.m_toolStripTextBoxPath.Size = new System.Drawing.Size(380, 31);
            this.m_toolStripTextBoxPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_toolStripTextBoxPath_KeyDown);
            // 
            // m_toolStripButtonFresh
            // 
            this.m_toolStripButtonFresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonFresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonFresh.Name = "m_toolStripButtonFresh";
            this.m_toolStripButtonFresh.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonFresh.Click += new System.EventHandler(this.m_toolStripButtonFresh_Click);
            // 
            // m_toolStripTextBoxSearch
            // 
            this.m_toolStripTextBoxSearch.Name = "m_toolStripTextBoxSearch";
            this.m_toolStripTextBoxSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_toolStripTextBoxSearch.Size = new System.Drawing.Size(130, 31);
            this.m_toolStripTextBoxSearch.TextChanged += new System.EventHandler(this.m_toolStripTextBoxSearch_TextChanged);
            // 
            // m_toolStripBottom
            // 
            this.m_toolStripBottom.AutoSize = false;
            this.m_toolStripBottom.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripSplitButtonFile,
            this.m_toolStripSeparator3,
            this.m_toolStripButton,
            this.m_toolStripButtonDefault,
            this.m_toolStripButtonLargeView,
            this.m_toolStripButtonViewParam,
            this.m_toolStripButtonGroupAndView,
            this.m_toolStripButtonAllWnd,
            this.m_toolStripLabelDisplay,
            this.m_toolStripDropDownButtomnShowType,
            this.toolStripSeparator4,
            this.m_toolStripButtonAddtofavorite,
            this.m_toolStripButtonOpenFile,
            this.m_toolStripButtonNewGroup,
            this.m_toolStripButtonNewCoordSys,
            this.m_toolStripButtonApply});
            this.m_toolStripBottom.Location = new System.Drawing.Point(0, 31);
            this.m_toolStripBottom.Name = "m_toolStripBottom";
            this.m_toolStripBottom.Size = new System.Drawing.Size(790, 31);
            this.m_toolStripBottom.TabIndex = 1;
            // 
            // m_toolStripSplitButtonFile
            // 
            this.m_toolStripSplitButtonFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripSplitButtonFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_openToolStripMenuItem,
            this.m_saveToolStripMenuItem,
            this.toolStripSeparator5,
            this.m_ToolStripMenuItemImportPrjInfo,
            this.m_toolStripSeparatorSel,
            this.m_toolStripMenuItemSelectAll,
            this.m_toolStripMenuItemSelectReve,
            this.m_toolStripSeparatorDel,
            this.m_toolStripMenuItemDelete});
            this.m_toolStripSplitButtonFile.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripSplitButtonFile.Image")));
            this.m_toolStripSplitButtonFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonFile.Name = "m_toolStripSplitButtonFile";
            this.m_toolStripSplitButtonFile.Size = new System.Drawing.Size(43, 28);
            this.m_toolStripSplitButtonFile.Text = "File";
            // 
            // m_openToolStripMenuItem
            // 
            this.m_openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("m_openToolStripMenuItem.Image")));
            this.m_openToolStripMenuItem.Name = "m_openToolStripMenuItem";
            this.m_openToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.m_openToolStripMenuItem.Text = "LoadFile...";
            this.m_openToolStripMenuItem.Click += new System.EventHandler(this.m_openToolStripMenuItem_Click);
            // 
            // m_saveToolStripMenuItem
            // 
            this.m_saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("m_saveToolStripMenuItem.Image")));
            this.m_saveToolStripMenuItem.Name = "m_saveToolStripMenuItem";
            this.m_saveToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.m_saveToolStripMenuItem.Text = "ExportFile...";
            this.m_saveToolStripMenuItem.Click += new System.EventHandler(this.m_saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(160, 6);
            // 
            // m_ToolStripMenuItemImportPrjInfo
            // 
            this.m_ToolStripMenuItemImportPrjInfo.Name = "m_ToolStripMenuItemImportPrjInfo";
            this.m_ToolStripMenuItemImportPrjInfo.Size = new System.Drawing.Size(163, 22);
            this.m_ToolStripMenuItemImportPrjInfo.Text = "ImportPrjInfo...";
            this.m_ToolStripMenuItemImportPrjInfo.Click += new System.EventHandler(this.m_ToolStripMenuItemImportPrjInfo_Click);
            // 
            // m_toolStripSeparatorSel
            // 
            this.m_toolStripSeparatorSel.Name = "m_toolStripSeparatorSel";
            this.m_toolStripSeparatorSel.Size = new System.Drawing.Size(160, 6);
            // 
            // m_toolStripMenuItemSelectAll
            // 
            this.m_toolStripMenuItemSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemSelectAll.Image")));
            this.m_toolStripMenuItemSelectAll.Name = "m_toolStripMenuItemSelectAll";
            this.m_toolStripMenuItemSelectAll.Size = new System.Drawing.Size(163, 22);
            this.m_toolStripMenuItemSelectAll.Text = "SelectAll";
            this.m_toolStripMenuItemSelectAll.Click += new System.EventHandler(this.m_toolStripMenuItemSelectAll_Click);
            // 
            // m_toolStripMenuItemSelectReve
            // 
            this.m_toolStripMenuItemSelectReve.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemSelectReve.Image")));
            this.m_toolStripMenuItemSelectReve.Name = "m_toolStripMenuItemSelectReve";
            this.m_toolStripMenuItemSelectReve.Size = new System.Drawing.Size(163, 22);
            this.m_toolStripMenuItemSelectReve.Text = "ReverseSelect";
            this.m_toolStripMenuItemSelectReve.Click += new System.EventHandler(this.m_toolStripMenuItemSelectReve_Click);
            // 
            // m_toolStripSeparatorDel
            // 
            this.m_toolStripSeparatorDel.Name = "m_toolStripSeparatorDel";
            this.m_toolStripSeparatorDel.Size = new System.Drawing.Size(160, 6);
            // 
            // m_toolStripMenuItemDelete
            // 
            this.m_toolStripMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemDelete.Image")));
            this.m_toolStripMenuItemDelete.Name = "m_toolStripMenuItemDelete";
            this.m_toolStripMenuItemDelete.Size = new System.Drawing.Size(163, 22);
            this.m_toolStripMenuItemDelete.Text = "Delete";
            this.m_toolStripMenuItemDelete.Click += new System.EventHandler(this.m_toolStripMenuItemDelete_Click);
            // 
            // m_toolStripSeparator3
            // 
            this.m_toolStripSeparator3.Name = "m_toolStripSeparator3";
            this.m_toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButton
            // 
            this.m_toolStripButton.Enabled = false;
            this.m_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButton.Name = "m_toolStripButton";
            this.m_toolStripButton.Size = new System.Drawing.Size(71, 28);
            this.m_toolStripButton.Text = "SetDefault";
            this.m_toolStripButton.Click += new System.EventHandler(this.m_toolStripButton_Click);
            // 
            // m_toolStripButtonDefault
            // 
            this.m_toolStripButtonDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDefault.Name = "m_toolStripButtonDefault";
            this.m_toolStripButtonDefault.Size = new System.Drawing.Size(45, 28);
            this.m_toolStripButtonDefault.Text = "ReSet";
            this.m_toolStripButtonDefault.Click += new System.EventHandler(this.m_toolStripButtonDefault_Click);
            // 
            // m_toolStripButtonLargeView
            // 
            this.m_toolStripButtonLargeView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripButtonLargeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonLargeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonLargeView.Name = "m_toolStripButtonLargeView";
            this.m_toolStripButtonLargeView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_toolStripButtonLargeView.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonLargeView.Click += new System.EventHandler(this.m_toolStripButtonLargeView_Click);
            // 
            // m_toolStripButtonViewParam
            // 
            this.m_toolStripButtonViewParam.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripButtonViewParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonViewParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonViewParam.Name = "m_toolStripButtonViewParam";
            this.m_toolStripButtonViewParam.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonViewParam.Click += new System.EventHandler(this.m_toolStripButtonViewParam_Click);
            // 
            // m_toolStripButtonGroupAndView
            // 
            this.m_toolStripButtonGroupAndView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripButtonGroupAndView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonGroupAndView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonGroupAndView.Name = "m_toolStripButtonGroupAndView";
            this.m_toolStripButtonGroupAndView.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonGroupAndView.Click += new System.EventHandler(this.m_toolStripButtonGroupAndView_Click);
            // 
            // m_toolStripButtonAllWnd
            // 
            this.m_toolStripButtonAllWnd.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripButtonAllWnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAllWnd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAllWnd.Image")));
            this.m_toolStripButtonAllWnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAllWnd.Name = "m_toolStripButtonAllWnd";
            this.m_toolStripButtonAllWnd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAllWnd.Click += new System.EventHandler(this.m_toolStripButtonAllWnd_Click);
            // 
            // m_toolStripLabelDisplay
            // 
            this.m_toolStripLabelDisplay.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripLabelDisplay.Name = "m_toolStripLabelDisplay";
            this.m_toolStripLabelDisplay.Size = new System.Drawing.Size(49, 28);
            this.m_toolStripLabelDisplay.Text = "Layout:";
            // 
            // m_toolStripDropDownButtomnShowType
            // 
            this.m_toolStripDropDownButtomnShowType.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripDropDownButtomnShowType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripDropDownButtomnShowType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LargeIconToolStripMenuItem,
            this.SmallIconToolStripMenuItem,
            this.ListToolStripMenuItem,
            this.DetailsToolStripMenuItem});
            this.m_toolStripDropDownButtomnShowType.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButtomnShowType.Image")));
            this.m_toolStripDropDownButtomnShowType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButtomnShowType.Name = "m_toolStripDropDownButtomnShowType";
            this.m_toolStripDropDownButtomnShowType.Size = new System.Drawing.Size(79, 28);
            this.m_toolStripDropDownButtomnShowType.Text = "ShowStyle";
            // 
            // LargeIconToolStripMenuItem
            // 
            this.LargeIconToolStripMenuItem.Name = "LargeIconToolStripMenuItem";
            this.LargeIconToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.LargeIconToolStripMenuItem.Text = "LargerIcon";
            this.LargeIconToolStripMenuItem.Click += new System.EventHandler(this.LargeIconToolStripMenuItem_Click);
            // 
            // SmallIconToolStripMenuItem
            // 
            this.SmallIconToolStripMenuItem.Name = "SmallIconToolStripMenuItem";
            this.SmallIconToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.SmallIconToolStripMenuItem.Text = "SmallIcon";
            this.SmallIconToolStripMenuItem.Click += new System.EventHandler(this.SmallIconToolStripMenuItem_Click);
            // 
            // ListToolStripMenuItem
            // 
            this.ListToolStripMenuItem.Name = "ListToolStripMenuItem";
            this.ListToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.ListToolStripMenuItem.Text = "List";
            this.ListToolStripMenuItem.Click += new System.EventHandler(this.ListToolStripMenuItem_Click);
            // 
            // DetailsToolStripMenuItem
            // 
            this.DetailsToolStripMenuItem.Name = "DetailsToolStripMenuItem";
            this.DetailsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.DetailsToolStripMenuItem.Text = "Details";
            this.DetailsToolStripMenuItem.Click += new System.EventHandler(this.DetailsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonAddtofavorite
            // 
            this.m_toolStripButtonAddtofavorite.Enabled = false;
            this.m_toolStripButtonAddtofavorite.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddtofavorite.Image")));
            this.m_toolStripButtonAddtofavorite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddtofavorite.Name = "m_toolStripButtonAddtofavorite";
            this.m_toolStripButtonAddtofavorite.Size = new System.Drawing.Size(121, 28);
            this.m_toolStripButtonAddtofavorite.Text = "AddToFavorite";
            this.m_toolStripButtonAddtofavorite.Visible = false;
            this.m_toolStripButtonAddtofavorite.Click += new System.EventHandler(this.m_ToolStripMenuItemAddToFavorite_Click);
            // 
            // m_toolStripButtonOpenFile
            // 
            this.m_toolStripButtonOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonOpenFile.Name = "m_toolStripButtonOpenFile";
            this.m_toolStripButtonOpenFile.Size = new System.Drawing.Size(44, 28);
            this.m_toolStripButtonOpenFile.Text = "Open";
            this.m_toolStripButtonOpenFile.Visible = false;
            this.m_toolStripButtonOpenFile.Click += new System.EventHandler(this.m_toolStripButtonOpenFile_Click);
            // 
            // m_toolStripButtonNewGroup
            // 
            this.m_toolStripButtonNewGroup.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonNewGroup.Image")));
            this.m_toolStripButtonNewGroup.Name = "m_toolStripButtonNewGroup";
            this.m_toolStripButtonNewGroup.Size = new System.Drawing.Size(99, 28);
            this.m_toolStripButtonNewGroup.Text = "NewGroup";
            this.m_toolStripButtonNewGroup.Visible = false;
            this.m_toolStripButtonNewGroup.Click += new System.EventHandler(this.m_toolStripButtonNewGroup_Click);
            // 
            // m_toolStripButtonNewCoordSys
            // 
            this.m_toolStripButtonNewCoordSys.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonNewCoordSys.Image")));
            this.m_toolStripButtonNewCoordSys.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonNewCoordSys.Name = "m_toolStripButtonNewCoordSys";
            this.m_toolStripButtonNewCoordSys.Size = new System.Drawing.Size(118, 28);
            this.m_toolStripButtonNewCoordSys.Text = "NewCoordSys";
            this.m_toolStripButtonNewCoordSys.Visible = false;
            this.m_toolStripButtonNewCoordSys.Click += new System.EventHandler(this.m_toolStripButtonNewCoordSys_Click);
            // 
            // m_toolStripButtonApply
            // 
            this.m_toolStripButtonApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripButtonApply.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonApply.Image")));
            this.m_toolStripButtonApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonApply.Name = "m_toolStripButtonApply";
            this.m_toolStripButtonApply.Size = new System.Drawing.Size(45, 28);
            this.m_toolStripButtonApply.Text = "Apply";
            this.m_toolStripButtonApply.Visible = false;
            this.m_toolStripButtonApply.Click += new System.EventHandler(this.m_toolStripButtonApply_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_contextMenuStripItemsGroup
            // 
            this.m_contextMenuStripItemsGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_treetoolStripMenuItem,
            this.m_treetoolStripSeparator,
            this.m_ToolStripMenuItemCreateGroup});
            this.m_contextMenuStripItemsGroup.Name = "m_contextMenuStripItemsSelected";
            this.m_contextMenuStripItemsGroup.Size = new System.Drawing.Size(140, 54);
            // 
            // m_treetoolStripMenuItem
            // 
            this.m_treetoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LargeToolStripTreeMenuItem,
            this.SmallToolStripTreeMenuItem,
            this.ListToolStripTreeMenuItem,
            this.DetailsToolStripTreeMenuItem});
            this.m_treetoolStripMenuItem.Name = "m_treetoolStripMenuItem";
            this.m_treetoolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.m_treetoolStripMenuItem.Text = "LookStyle";
            // 
            // LargeToolStripTreeMenuItem
            // 
            this.LargeToolStripTreeMenuItem.Name = "LargeToolStripTreeMenuItem";
            this.LargeToolStripTreeMenuItem.Size = new System.Drawing.Size(139, 22);
            this.LargeToolStripTreeMenuItem.Text = "LargerIcon";
            this.LargeToolStripTreeMenuItem.Click += new System.EventHandler(this.LargeIconToolStripMenuItem_Click);
            // 
            // SmallToolStripTreeMenuItem
            // 
            this.SmallToolStripTreeMenuItem.Name = "SmallToolStripTreeMenuItem";
            this.SmallToolStripTreeMenuItem.Size = new System.Drawing.Size(139, 22);
            this.SmallToolStripTreeMenuItem.Text = "SmallIcon";
            this.SmallToolStripTreeMenuItem.Click += new System.EventHandler(this.SmallIconToolStripMenuItem_Click);
            // 
            // ListToolStripTreeMenuItem
            // 
            this.ListToolStripTreeMenuItem.Name = "ListToolStripTreeMenuItem";
            this.ListToolStripTreeMenuItem.Size = new System.Drawing.Size(139, 22);
            this.ListToolStripTreeMenuItem.Text = "List";
            this.ListToolStripTreeMenuItem.Click += new System.EventHandler(this.ListToolStripMenuItem_Click);
            // 
            // DetailsToolStripTreeMenuItem
            // 
            this.DetailsToolStripTreeMenuItem.Name = "DetailsToolStripTreeMenuItem";
            this.DetailsToolStripTreeMenuItem.Size = new System.Drawing.Size(139, 22);
            this.DetailsToolStripTreeMenuItem.Text = "Details";
            this.DetailsToolStripTreeMenuItem.Click += new System.EventHandler(this.DetailsToolStripMenuItem_Click);
            // 
            // m_treetoolStripSeparator
            // 
            this.m_treetoolStripSeparator.Name = "m_treetoolStripSeparator";
            this.m_treetoolStripSeparator.Size = new System.Drawing.Size(136, 6);
            // 
            // m_ToolStripMenuItemCreateGroup
            // 
            this.m_ToolStripMenuItemCreateGroup.Name = "m_ToolStripMenuItemCreateGroup";
            this.m_ToolStripMenuItemCreateGroup.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemCreateGroup.Text = "NewGroup";
            this.m_ToolStripMenuItemCreateGroup.Click += new System.EventHandler(this.m_ToolStripMenuItemCreateGroup_Click);
            // 
            // m_contextMenuStripItemsTreeView
            // 
            this.m_contextMenuStripItemsTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopy,
            this.m_ToolStripMenuItemCreate,
            this.m_ToolStripMenuItemDel,
            this.m_toolStripSeparatorT,
            this.m_ToolStripMenuItemRenameSys});
            this.m_contextMenuStripItemsTreeView.Name = "m_contextMenuStripItemsNoSelected";
            this.m_contextMenuStripItemsTreeView.Size = new System.Drawing.Size(150, 98);
            // 
            // m_ToolStripMenuItemCopy
            // 
            this.m_ToolStripMenuItemCopy.Name = "m_ToolStripMenuItemCopy";
            this.m_ToolStripMenuItemCopy.Size = new System.Drawing.Size(149, 22);
            this.m_ToolStripMenuItemCopy.Text = "Copy";
            this.m_ToolStripMenuItemCopy.Click += new System.EventHandler(this.m_ToolStripMenuItemCopy_Click);
            // 
            // m_ToolStripMenuItemCreate
            // 
            this.m_ToolStripMenuItemCreate.Name = "m_ToolStripMenuItemCreate";
            this.m_ToolStripMenuItemCreate.Size = new System.Drawing.Size(149, 22);
            this.m_ToolStripMenuItemCreate.Text = "NewCreate...";
            this.m_ToolStripMenuItemCreate.Visible = false;
            this.m_ToolStripMenuItemCreate.Click += new System.EventHandler(this.m_ToolStripMenuItemCreate_Click);
            // 
            // m_ToolStripMenuItemDel
            // 
            this.m_ToolStripMenuItemDel.Name = "m_ToolStripMenuItemDel";
            this.m_ToolStripMenuItemDel.Size = new System.Drawing.Size(149, 22);
            this.m_ToolStripMenuItemDel.Text = "Delete";
            this.m_ToolStripMenuItemDel.Click += new System.EventHandler(this.m_ToolStripMenuItemDel_Click);
            // 
            // m_toolStripSeparatorT
            // 
            this.m_toolStripSeparatorT.Name = "m_toolStripSeparatorT";
            this.m_toolStripSeparatorT.Size = new System.Drawing.Size(146, 6);
            // 
            // m_ToolStripMenuItemRenameSys
            // 
            this.m_ToolStripMenuItemRenameSys.Name = "m_ToolStripMenuItemRenameSys";
            this.m_ToolStripMenuItemRenameSys.Size = new System.Drawing.Size(149, 22);
            this.m_ToolStripMenuItemRenameSys.Text = "ReName";
            this.m_ToolStripMenuItemRenameSys.Click += new System.EventHandler(this.m_ToolStripMenuItemRenameSys_Click);
            // 
            // m_imageList32
            // 
            this.m_imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList32.ImageStream")));
            this.m_imageList32.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList32.Images.SetKeyName(0, "Image_CoordSys32.png");
            this.m_imageList32.Images.SetKeyName(1, "Image_NoneEarthCoorSys32.png");
            this.m_imageList32.Images.SetKeyName(2, "Image_EarthCoorSys32.png");
            this.m_imageList32.Images.SetKeyName(3, "Image_PrjCoordSys32.png");
            this.m_imageList32.Images.SetKeyName(4, "Image_Folder32.png");
            this.m_imageList32.Images.SetKeyName(5, "Image_DistanceFile32.png");
            this.m_imageList32.Images.SetKeyName(6, "Image_GeoCoordSysFile32.png");
            this.m_imageList32.Images.SetKeyName(7, "Image_PrjCoordSysFile32.png");
            // 
            // m_contextMenuStripListView
            // 
            this.m_contextMenuStripListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemSort,
            this.m_toolStripSeparatorLVF,
            this.m_toolStripMenuItemListViewPaste,
            this.m_toolStripMenuItemListViewCopy,
            this.m_toolStripSeparatorLVS,
            this.m_toolStripMenuItemListViewCreate,
            this.m_toolStripMenuItemListViewModify,
            this.m_toolStripMenuItemListViewDel,
            this.m_ToolStripMenuItemAddSelToFavorite,
            this.m_ToolStripMenuItemExportPrjInfo,
            this.m_toolStripSeparatorLVT,
            this.m_toolStripMenuItemListViewReName});
            this.m_contextMenuStripListView.Name = "m_contextMenuStripItemsNoSelected";
            this.m_contextMenuStripListView.Size = new System.Drawing.Size(183, 220);
            // 
            // m_toolStripMenuItemSort
            // 
            this.m_toolStripMenuItemSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LargeToolStripContextMenuItem,
            this.SmallToolStripContextMenuItem,
            this.ListToolStripContextMenuItem,
            this.DetailsToolStripContextMenuItem});
            this.m_toolStripMenuItemSort.Name = "m_toolStripMenuItemSort";
            this.m_toolStripMenuItemSort.Size = new System.Drawing.Size(182, 22);
            this.m_toolStripMenuItemSort.Text = "LookStyle";
            // 
            // LargeToolStripContextMenuItem
            // 
            this.LargeToolStripContextMenuItem.Name = "LargeToolStripContextMenuItem";
            this.LargeToolStripContextMenuItem.Size = new System.Drawing.Size(139, 22);
            this.LargeToolStripContextMenuItem.Text = "LargerIcon";
            this.LargeToolStripContextMenuItem.Click += new System.EventHandler(this.LargeIconToolStripMenuItem_Click);
            // 
            // SmallToolStripContextMenuItem
            // 
            this.SmallToolStripContextMenuItem.Name = "SmallToolStripContextMenuItem";
            this.SmallToolStripContextMenuItem.Size = new System.Drawing.Size(139, 22);
            this.SmallToolStripContextMenuItem.Text = "SmallIcon";
            this.SmallToolStripContextMenuItem.Click += new System.EventHandler(this.SmallIconToolStripMenuItem_Click);
            // 
            // ListToolStripContextMenuItem
            // 
            this.ListToolStripContextMenuItem.Name = "ListToolStripContextMenuItem";
            this.ListToolStripContextMenuItem.Size = new System.Drawing.Size(139, 22);
            this.ListToolStripContextMenuItem.Text = "List";
            this.ListToolStripContextMenuItem.Click += new System.EventHandler(this.ListToolStripMenuItem_Click);
            // 
            // DetailsToolStripContextMenuItem
            // 
            this.DetailsToolStripContextMenuItem.Name = "DetailsToolStripContextMenuItem";
            this.DetailsToolStripContextMenuItem.Size = new System.Drawing.Size(139, 22);
            this.DetailsToolStripContextMenuItem.Text = "Details";
            this.DetailsToolStripContextMenuItem.Click += new System.EventHandler(this.DetailsToolStripMenuItem_Click);
            // 
            // m_toolStripSeparatorLVF
            // 
            this.m_toolStripSeparatorLVF.Name = "m_toolStripSeparatorLVF";
            this.m_toolStripSeparatorLVF.Size = new System.Drawing.Size(179, 6);
            // 
            // m_toolStripMenuItemListViewPaste
            // 
            this.m_toolStripMenuItemListViewPaste.Name = "m_toolStripMenuItemListViewPaste";
            this.m_toolStripMenuItemListViewPaste.Size = new System.Drawing.Size(182, 22);
            this.m_toolStripMenuItemListViewPaste.Text = "Paste";
            this.m_toolStripMenuItemListViewPaste.Click += new System.EventHandler(this.m_toolStripMenuItemListViewPaste_Click);
            // 
            // m_toolStripMenuItemListViewCopy
            // 
            this.m_toolStripMenuItemListViewCopy.Name = "m_toolStripMenuItemListViewCopy";
            this.m_toolStripMenuItemListViewCopy.Size = new System.Drawing.Size(182, 22);
            this.m_toolStripMenuItemListViewCopy.Text = "Copy";
            this.m_toolStripMenuItemListViewCopy.Click += new System.EventHandler(this.m_toolStripMenuItemListViewCopy_Click);
            // 
            // m_toolStripSeparatorLVS
            // 
            this.m_toolStripSeparatorLVS.Name = "m_toolStripSeparatorLVS";
            this.m_toolStripSeparatorLVS.Size = new System.Drawing.Size(179, 6);
            // 
            // m_toolStripMenuItemListViewCreate
            // 
            this.m_toolStripMenuItemListViewCreate.Name = "m_toolStripMenuItemListViewCreate";
            this.m_toolStripMenuItemListViewCreate.Size = new System.Drawing.Size(182, 22);
            this.m_toolStripMenuItemListViewCreate.Text = "NewCoordSys...";
            this.m_toolStripMenuItemListViewCreate.Click += new System.EventHandler(this.m_toolStripMenuItemListViewCreate_Click);
            // 
            // m_toolStripMenuItemListViewModify
            // 
            this.m_toolStripMenuItemListViewModify.Name = "m_toolStripMenuItemListViewModify";
            this.m_toolStripMenuItemListViewModify.Size = new System.Drawing.Size(182, 22);
            this.m_toolStripMenuItemListViewModify.Text = "ModifyCoordSys...";
            this.m_toolStripMenuItemListViewModify.Click += new System.EventHandler(this.m_toolStripMenuItemModify_Click);
            // 
            // m_toolStripMenuItemListViewDel
            // 
            this.m_toolStripMenuItemListViewDel.Name = "m_toolStripMenuItemListViewDel";
            this.m_toolStripMenuItemListViewDel.Size = new System.Drawing.Size(182, 22);
            this.m_toolStripMenuItemListViewDel.Text = "Delete";
            this.m_toolStripMenuItemListViewDel.Click += new System.EventHandler(this.m_toolStripMenuItemListViewDel_Click);
            // 
            // m_ToolStripMenuItemAddSelToFavorite
            // 
            this.m_ToolStripMenuItemAddSelToFavorite.Name = "m_ToolStripMenuItemAddSelToFavorite";
            this.m_ToolStripMenuItemAddSelToFavorite.Size = new System.Drawing.Size(182, 22);
            this.m_ToolStripMenuItemAddSelToFavorite.Text = "AddToFavorite...";
            this.m_ToolStripMenuItemAddSelToFavorite.Click += new System.EventHandler(this.m_ToolStripMenuItemAddToFavorite_Click);
            // 
            // m_ToolStripMenuItemExportPrjInfo
            // 
            this.m_ToolStripMenuItemExportPrjInfo.Name = "m_ToolStripMenuItemExportPrjInfo";
            this.m_ToolStripMenuItemExportPrjInfo.Size = new System.Drawing.Size(182, 22);
            this.m_ToolStripMenuItemExportPrjInfo.Text = "ExportPrjInfo...";
            this.m_ToolStripMenuItemExportPrjInfo.Click += new System.EventHandler(this.m_ToolStripMenuItemExportPrjInfo_Click);
            // 
            // m_toolStripSeparatorLVT
            // 
            this.m_toolStripSeparatorLVT.Name = "m_toolStripSeparatorLVT";
            this.m_toolStripSeparatorLVT.Size = new System.Drawing.Size(179, 6);
            // 
            // m_toolStripMenuItemListViewReName
            // 
            this.m_toolStripMenuItemListViewReName.Name = "m_toolStripMenuItemListViewReName";
            this.m_toolStripMenuItemListViewReName.Size = new System.Drawing.Size(182, 22);
            this.m_toolStripMenuItemListViewReName.Text = "ReName";
            this.m_toolStripMenuItemListViewReName.Click += new System.EventHandler(this.m_toolStripMenuItemListViewReName_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_treeViewfavorite);
            this.m_splitContainer.Panel1.Controls.Add(this.m_treeView);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_splitContainerView);
            this.m_splitContainer.Size = new System.Drawing.Size(790, 507);
            this.m_splitContainer.SplitterDistance = 201;
            this.m_splitContainer.SplitterWidth = 2;
            this.m_splitContainer.TabIndex = 7;
            // 
            // m_treeViewfavorite
            // 
            this.m_treeViewfavorite.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_treeViewfavorite.ContextMenuStrip = this.m_contextMenuStripFavorite;
            this.m_treeViewfavorite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_treeViewfavorite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewfavorite.HotTracking = true;
            this.m_treeViewfavorite.ImageIndex = 0;
            this.m_treeViewfavorite.ImageList = this.m_imageList16;
            this.m_treeViewfavorite.LabelEdit = true;
            this.m_treeViewfavorite.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewfavorite.Name = "m_treeViewfavorite";
            this.m_treeViewfavorite.SelectedImageIndex = 4;
            this.m_treeViewfavorite.ShowNodeToolTips = true;
            this.m_treeViewfavorite.Size = new System.Drawing.Size(201, 507);
            this.m_treeViewfavorite.TabIndex = 1;
            this.m_treeViewfavorite.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeViewfavorite_AfterLabelEdit);
            this.m_treeViewfavorite.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewfavorite_AfterSelect);
            this.m_treeViewfavorite.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeViewfavorite_NodeMouseClick);
            this.m_treeViewfavorite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeViewfavorite_KeyDown);
            this.m_treeViewfavorite.MouseHover += new System.EventHandler(this.m_treeViewfavorite_MouseHover);
            this.m_treeViewfavorite.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_treeViewfavorite_MouseUp);
            // 
            // m_contextMenuStripFavorite
            // 
            this.m_contextMenuStripFavorite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemFView,
            this.m_ToolStripMenuItemExpand,
            this.toolStripSeparator2,
            this.m_ToolStripMenuItemNewFolder,
            this.m_ToolStripMenuItemExportPrjInfoFromFavorite,
            this.m_ToolStripMenuItemDelFromDisk,
            this.m_ToolStripMenuItemReNameDiskFile});
            this.m_contextMenuStripFavorite.Name = "m_contextMenuStripFavorite";
            this.m_contextMenuStripFavorite.Size = new System.Drawing.Size(162, 142);
            // 
            // m_ToolStripMenuItemFView
            // 
            this.m_ToolStripMenuItemFView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemFLarge,
            this.m_ToolStripMenuItemFSmall,
            this.m_ToolStripMenuItemList,
            this.m_ToolStripMenuItemFDetial});
            this.m_ToolStripMenuItemFView.Name = "m_ToolStripMenuItemFView";
            this.m_ToolStripMenuItemFView.Size = new System.Drawing.Size(161, 22);
            this.m_ToolStripMenuItemFView.Text = "LookStyle";
            // 
            // m_ToolStripMenuItemFLarge
            // 
            this.m_ToolStripMenuItemFLarge.Name = "m_ToolStripMenuItemFLarge";
            this.m_ToolStripMenuItemFLarge.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemFLarge.Text = "LargerIcon";
            this.m_ToolStripMenuItemFLarge.Click += new System.EventHandler(this.LargeIconToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemFSmall
            // 
            this.m_ToolStripMenuItemFSmall.Name = "m_ToolStripMenuItemFSmall";
            this.m_ToolStripMenuItemFSmall.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemFSmall.Text = "SmallIcon";
            this.m_ToolStripMenuItemFSmall.Click += new System.EventHandler(this.SmallIconToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemList
            // 
            this.m_ToolStripMenuItemList.Name = "m_ToolStripMenuItemList";
            this.m_ToolStripMenuItemList.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemList.Text = "List";
            this.m_ToolStripMenuItemList.Click += new System.EventHandler(this.ListToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemFDetial
            // 
            this.m_ToolStripMenuItemFDetial.Name = "m_ToolStripMenuItemFDetial";
            this.m_ToolStripMenuItemFDetial.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemFDetial.Text = "Details";
            this.m_ToolStripMenuItemFDetial.Click += new System.EventHandler(this.DetailsToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemExpand
            // 
            this.m_ToolStripMenuItemExpand.Name = "m_ToolStripMenuItemExpand";
            this.m_ToolStripMenuItemExpand.Size = new System.Drawing.Size(161, 22);
            this.m_ToolStripMenuItemExpand.Text = "Expand";
            this.m_ToolStripMenuItemExpand.Click += new System.EventHandler(this.m_ToolStripMenuItemExpand_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // m_ToolStripMenuItemNewFolder
            // 
            this.m_ToolStripMenuItemNewFolder.Name = "m_ToolStripMenuItemNewFolder";
            this.m_ToolStripMenuItemNewFolder.Size = new System.Drawing.Size(161, 22);
            this.m_ToolStripMenuItemNewFolder.Text = "NewGroup";
            this.m_ToolStripMenuItemNewFolder.Click += new System.EventHandler(this.m_ToolStripMenuItemNewFolder_Click);
            // 
            // m_ToolStripMenuItemExportPrjInfoFromFavorite
            // 
            this.m_ToolStripMenuItemExportPrjInfoFromFavorite.Name = "m_ToolStripMenuItemExportPrjInfoFromFavorite";
            this.m_ToolStripMenuItemExportPrjInfoFromFavorite.Size = new System.Drawing.Size(161, 22);
            this.m_ToolStripMenuItemExportPrjInfoFromFavorite.Text = "ExportPrjInfo...";
            this.m_ToolStripMenuItemExportPrjInfoFromFavorite.Click += new System.EventHandler(this.m_ToolStripMenuItemExportPrjInfo_Click);
            // 
            // m_ToolStripMenuItemDelFromDisk
            // 
            this.m_ToolStripMenuItemDelFromDisk.Name = "m_ToolStripMenuItemDelFromDisk";
            this.m_ToolStripMenuItemDelFromDisk.Size = new System.Drawing.Size(161, 22);
            this.m_ToolStripMenuItemDelFromDisk.Text = "Delete";
            this.m_ToolStripMenuItemDelFromDisk.Click += new System.EventHandler(this.m_ToolStripMenuItemDelFromDisk_Click);
            // 
            // m_ToolStripMenuItemReNameDiskFile
            // 
            this.m_ToolStripMenuItemReNameDiskFile.Name = "m_ToolStripMenuItemReNameDiskFile";
            this.m_ToolStripMenuItemReNameDiskFile.Size = new System.Drawing.Size(161, 22);
            this.m_ToolStripMenuItemReNameDiskFile.Text = "ReName";
            this.m_ToolStripMenuItemReNameDiskFile.Click += new System.EventHandler(this.m_ToolStripMenuItemReNameDiskFile_Click);
            // 
            // m_imageList16
            // 
            this.m_imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList16.ImageStream")));
            this.m_imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList16.Images.SetKeyName(0, "Image_CoordSys16.png");
            this.m_imageList16.Images.SetKeyName(1, "Image_NoneEarthCoorSys16.png");
            this.m_imageList16.Images.SetKeyName(2, "Image_EarthCoorSys16.png");
            this.m_imageList16.Images.SetKeyName(3, "Image_PrjCoordSys16.png");
            this.m_imageList16.Images.SetKeyName(4, "Image_Folder16.png");
            this.m_imageList16.Images.SetKeyName(5, "Image_DistanceFile16.png");
            this.m_imageList16.Images.SetKeyName(6, "Image_GeoCoordSysFile16.png");
            this.m_imageList16.Images.SetKeyName(7, "Image_PrjCoordSysFile16.png");
            this.m_imageList16.Images.SetKeyName(8, "Image_FavoriteFolder.PNG");
            // 
            // m_treeView
            // 
            this.m_treeView.AllowDrop = true;
            this.m_treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeView.Location = new System.Drawing.Point(0, 0);
            this.m_treeView.Name = "m_treeView";
            this.m_treeView.Size = new System.Drawing.Size(201, 507);
            this.m_treeView.TabIndex = 0;
            this.m_treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeView_AfterLabelEdit);
            this.m_treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeView_BeforeSelect);
            this.m_treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeView_NodeMouseClick);
            this.m_treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_treeView_DragDrop);
            this.m_treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.m_treeView_DragOver);
            this.m_treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeView_KeyDown);
            this.m_treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_treeView_MouseUp);
            // 
            // m_splitContainerView
            // 
            this.m_splitContainerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerView.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainerView.Name = "m_splitContainerView";
            this.m_splitContainerView.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainerView.Panel1
            // 
            this.m_splitContainerView.Panel1.Controls.Add(this.m_listView);
            this.m_splitContainerView.Panel1.Controls.Add(this.m_CurrentPrjCoordsysControl);
            // 
            // m_splitContainerView.Panel2
            // 
            this.m_splitContainerView.Panel2.Controls.Add(this.m_textBoxDescription);
            this.m_splitContainerView.Size = new System.Drawing.Size(587, 507);
            this.m_splitContainerView.SplitterDistance = 413;
            this.m_splitContainerView.SplitterWidth = 2;
            this.m_splitContainerView.TabIndex = 1;
            // 
            // m_listView
            // 
            this.m_listView.AllowDrop = true;
            this.m_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listView.HideSelection = false;
            this.m_listView.LabelEdit = true;
            this.m_listView.Location = new System.Drawing.Point(0, 0);
            this.m_listView.Name = "m_listView";
            this.m_listView.Size = new System.Drawing.Size(587, 413);
            this.m_listView.TabIndex = 0;
            this.m_listView.UseCompatibleStateImageBehavior = false;
            this.m_listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_listView_AfterLabelEdit);
            this.m_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_listView_ColumnClick);
            this.m_listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_listView_ItemDrag);
            this.m_listView.SelectedIndexChanged += new System.EventHandler(this.m_listView_SelectedIndexChanged);
            this.m_listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_listView_DragDrop);
            this.m_listView.DragOver += new System.Windows.Forms.DragEventHandler(this.m_listView_DragOver);
            this.m_listView.DoubleClick += new System.EventHandler(this.m_listView_DoubleClick);
            this.m_listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listView_KeyDown);
            this.m_listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listView_MouseClick);
            this.m_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listView_MouseDoubleClick);
            this.m_listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_listView_MouseUp);
            // 
            // m_CurrentPrjCoordsysControl
            // 
            this.m_CurrentPrjCoordsysControl.AutoScroll = true;
            this.m_CurrentPrjCoordsysControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CurrentPrjCoordsysControl.Location = new System.Drawing.Point(0, 0);
            this.m_CurrentPrjCoordsysControl.Name = "m_CurrentPrjCoordsysControl";
            this.m_CurrentPrjCoordsysControl.PrjCoordSysObj = null;
            this.m_CurrentPrjCoordsysControl.Size = new System.Drawing.Size(587, 413);
            this.m_CurrentPrjCoordsysControl.TabIndex = 1;
            this.m_CurrentPrjCoordsysControl.PrjCoordsysInfoChanged += new System.EventHandler(this.m_CurrentPrjCoordsysControl_PrjCoordsysInfoChanged);
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_textBoxDescription.Location = new System.Drawing.Point(0, 0);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.ReadOnly = true;
            this.m_textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxDescription.Size = new System.Drawing.Size(587, 92);
            this.m_textBoxDescription.TabIndex = 5;
            this.m_textBoxDescription.TextChanged += new System.EventHandler(this.m_textBoxDescription_TextChanged);
            this.m_textBoxDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxDescription_KeyDown);
            // 
            // m_splitContainerParent
            // 
            this.m_splitContainerParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerParent.Location = new System.Drawing.Point(0, 62);
            this.m_splitContainerParent.Name = "m_splitContainerParent";
            this.m_splitContainerParent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainerParent.Panel1
            // 
            this.m_splitContainerParent.Panel1.Controls.Add(this.m_splitContainer);
            this.m_splitContainerParent.Panel2Collapsed = true;
            this.m_splitContainerParent.Size = new System.Drawing.Size(790, 507);
            this.m_splitContainerParent.SplitterDistance = 410;
            this.m_splitContainerParent.SplitterWidth = 2;
            this.m_splitContainerParent.TabIndex = 9;
            // 
            // SetProjectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_splitContainerParent);
            this.Controls.Add(this.m_toolStripBottom);
            this.Controls.Add(this.m_toolStripTop);
            this.Name = "SetProjectionControl";
            this.Size = new System.Drawing.Size(790, 569);
            this.GotFocus += new System.EventHandler(this.SetProjectionControl_GotFocus);
            this.m_toolStripTop.ResumeLayout(false);
            this.m_toolStripTop.PerformLayout();
            this.m_toolStripBottom.ResumeLayout(false);
            this.m_toolStripBottom.PerformLayout();
            this.m_contextMenuStripItemsGroup.ResumeLayout(false);
            this.m_contextMenuStripItemsTreeView.ResumeLayout(false);
            this.m_contextMenuStripListView.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.m_contextMenuStripFavorite.ResumeLayout(false);
            this.m_splitContainerView.Panel1.ResumeLayout(false);
            this.m_splitContainerView.Panel2.ResumeLayout(false);
            this.m_splitContainerView.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerView)).EndInit();
            this.m_splitContainerView.ResumeLayout(false);
            this.m_splitContainerParent.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerParent)).EndInit();
            this.m_splitContainerParent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
