/*
 * Implements a Windows Forms user control for choosing a coordinate system. It shows a tree view
 * of coordinate systems, a virtual-mode list view with a description box, a separate favorites
 * tree, and a panel for the current projected coordinate system. The constructor sets up text and
 * images, wires list and tree events, and sets the initial navigation and enable state. It then
 * loads the XML, builds the projected and geographic dictionaries, and fills the main tree and the
 * favorites tree, in that order. When the control loads, a non-NonEarth value in m_prjCoordSys is
 * shown as a "current" node with its panel. Edits in that panel replace m_prjCoordSys, turn on
 * EnableOKButton and raise SelectIndexChanged, and theme changes restyle the text boxes, tree and
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 自定化控件类，继承用户控件
    /// </summary>
    internal partial class SetProjectionControl : UIUserControl
    {
        // 判断当前选中的是否是 Geo的用户自定义坐标系统
        private List<string> m_geoCoorSysGroup = new System.Collections.Generic.List<string>();
        // 判断当前选中的投影系统是否是user defined
        private List<string> m_pjCoorSysGroup = new System.Collections.Generic.List<string>();
        // 历史记录的索引
        private int m_nHistoryKey = -1;
        // 历史记录
        private List<TreeNode> m_listCurNode = new System.Collections.Generic.List<TreeNode>();
        // listView中选择的坐标系统
        private Dictionary<ProjectionParamsArry, TreeNode> m_listCurItemsSelected = new Dictionary<ProjectionParamsArry, TreeNode>();
        // 通过标识得到投影坐标系统，地图投影 -1:NONE,0:EARTH,1:其他
        private int m_nType = -1;
        // 投影坐标系统的集合
        private Dictionary<string, Dictionary<string, ProjectionParamsArry>> m_prjDictionary = new Dictionary<string, Dictionary<string, ProjectionParamsArry>>();
        // 地理坐标系统的集合
        private Dictionary<string, Dictionary<string, ProjectionParamsArry>> m_geoDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, ProjectionParamsArry>>();
        // 地理坐标系统中自定义坐标系统的集合
        private Dictionary<string, Dictionary<string, ProjectionParamsArry>> m_geoUserDefinedDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, ProjectionParamsArry>>();
        // 打开的文件全名
        private string m_strFileFullName = string.Empty;
        /// <summary>
        /// Integer keys mapped to strings for the entries of the history menu.
        /// </summary>
        private Dictionary<int, string> m_historyMenuItem = new Dictionary<int, string>();

        /// <summary>
        /// Created empty in the constructor, at the same step that disables the back and history
        /// buttons.
        /// </summary>
        private List<TreeNode> m_listTreeNodeHistory;
        private XmlDocument m_xmlDoc;
        private TreeNode m_CurNode;
        private TreeNode m_NewNode;
        private TreeNode m_CopyNode;
        private bool m_bFromListView;
        /// <summary>
        /// Set to 816 by 497 in the constructor and only stored there; the constructor does not
        /// apply it to the control's own Size.
        /// </summary>
        private Size m_size;
        private bool m_bReSelect;
        private List<ListViewItem> m_listViewItems;
        private TreeNode m_FavoriteTree;
        private TreeNode m_prePrjCoordSysTree;
        private TreeNode m_currentFavoriteNode;
        private TreeNode m_favoriteFolder;
        /// <summary>
        /// Backs EnableOKButton. The constructor sets it to false, and a change in the
        /// current-coordinate-system panel sets it to true; nothing shown here sets it back to
        /// false.
        /// </summary>
        private bool m_bEnable;
        /// <summary>
        /// Written only through HaveSelectedData, and defaults to true in the constructor.
        /// </summary>
        private bool m_bSelectedData;
        /// <summary>
        /// These three flags choose which kinds of system appear in the tree; each visibility
        /// property setter rebuilds the tree after changing its flag.
        /// </summary>
        private bool m_noneEarthVisible;
        private bool m_geoCoorSysVisible;
        private bool m_prjCoorSysVisible;
        /// <summary>
        /// Read by the Load handler to decide whether a "current" node is added. The panel change
        /// handler replaces it with the panel's own object.
        /// </summary>
        private PrjCoordSys m_prjCoordSys;

        private System.ComponentModel.IContainer components;
        private UIToolStrip m_toolStripTop;
        private ToolStripButton m_toolStripButtonOpen;
        private ToolStripButton m_toolStripButtonSave;
        private ToolStripSeparator m_toolStripSeparator1;
        private ToolStripButton m_toolStripButtonBack;
        private ToolStripSplitButton m_toolStripSplitButtonHistory;
        private ToolStripSeparator m_toolStripSeparator2;
        private ToolStripLabel m_toolStripLabelPath;
        private ToolStripTextBox m_toolStripTextBoxPath;
        private UIToolStrip m_toolStripBottom;
        private ToolStripSplitButton m_toolStripSplitButtonFile;
        private ToolStripMenuItem m_openToolStripMenuItem;
        private ToolStripMenuItem m_saveToolStripMenuItem;
        private ToolStripSeparator m_toolStripSeparator3;
        private ToolStripButton m_toolStripButtonDefault;
        private ToolStripLabel m_toolStripLabelDisplay;
        private ToolStripButton m_toolStripButtonAllWnd;
        private ToolStripButton m_toolStripButtonGroupAndView;
        private ToolStripButton m_toolStripButtonViewParam;
        private ToolStripButton m_toolStripButtonLargeView;
        private ContextMenuStrip m_contextMenuStripItemsGroup;
        private ToolStripMenuItem m_ToolStripMenuItemCreateGroup;
        private ContextMenuStrip m_contextMenuStripItemsTreeView;
        private ImageList m_imageList32;
        private ToolStripMenuItem m_ToolStripMenuItemCopy;
        private ToolStripMenuItem m_ToolStripMenuItemCreate;
        private ToolStripMenuItem m_ToolStripMenuItemDel;
        private ToolStripSeparator m_toolStripSeparatorT;
        private ToolStripMenuItem m_ToolStripMenuItemRenameSys;
        private ContextMenuStrip m_contextMenuStripListView;
        public ToolStripMenuItem m_toolStripMenuItemListViewPaste;
        private ToolStripSeparator m_toolStripSeparatorLVF;
        private ToolStripMenuItem m_toolStripMenuItemListViewCopy;
        private ToolStripSeparator m_toolStripSeparatorLVS;
        private ToolStripMenuItem m_toolStripMenuItemListViewCreate;
        private ToolStripMenuItem m_toolStripMenuItemListViewDel;
        private ToolStripSeparator m_toolStripSeparatorLVT;
        private ToolStripMenuItem m_toolStripMenuItemListViewReName;
        private SplitContainer m_splitContainer;
        private ToolStripDropDownButton m_toolStripDropDownButtomnShowType;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem DetailsToolStripMenuItem;
        private ToolStripMenuItem ListToolStripMenuItem;
        private ToolStripMenuItem LargeIconToolStripMenuItem;
        private ToolStripMenuItem SmallIconToolStripMenuItem;
        private ToolStripSeparator m_toolStripSeparatorSel;
        private ToolStripMenuItem m_toolStripMenuItemSelectAll;
        private ToolStripMenuItem m_toolStripMenuItemSelectReve;
        private ToolStripSeparator m_toolStripSeparatorDel;
        private ToolStripMenuItem m_toolStripMenuItemDelete;
        private ToolStripButton m_toolStripButton;
        private ImageList m_imageList16;
        private ToolStripMenuItem m_toolStripMenuItemSort;
        private ToolStripMenuItem DetailsToolStripContextMenuItem;
        private ToolStripMenuItem ListToolStripContextMenuItem;
        private ToolStripMenuItem LargeToolStripContextMenuItem;
        private ToolStripMenuItem SmallToolStripContextMenuItem;
        private ToolStripSeparator m_treetoolStripSeparator;
        private ToolStripMenuItem m_treetoolStripMenuItem;
        private ToolStripMenuItem LargeToolStripTreeMenuItem;
        private ToolStripMenuItem SmallToolStripTreeMenuItem;
        private ToolStripMenuItem ListToolStripTreeMenuItem;
        private ToolStripMenuItem DetailsToolStripTreeMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripTextBox m_toolStripTextBoxSearch;
        private ToolStripButton m_toolStripButtonFresh;
        private ToolStripMenuItem m_ToolStripMenuItemImportPrjInfo;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem m_ToolStripMenuItemExportPrjInfo;
        private ToolStripMenuItem m_ToolStripMenuItemAddSelToFavorite;
        private ContextMenuStrip m_contextMenuStripFavorite;
        private ToolStripMenuItem m_ToolStripMenuItemExpand;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem m_ToolStripMenuItemNewFolder;
        private ToolStripMenuItem m_ToolStripMenuItemDelFromDisk;
        private ToolStripMenuItem m_ToolStripMenuItemReNameDiskFile;
        private ToolStripButton m_toolStripButtonForward;
        private SplitContainer m_splitContainerParent;
        private ToolStripButton m_toolStripButtonOpenFile;
        private ToolStripButton m_toolStripButtonApply;
        private ToolStripButton m_toolStripButtonNewGroup;
        private ToolStripButton m_toolStripButtonNewCoordSys;
        private ToolStripButton m_toolStripButtonAddtofavorite;
        private ToolStripMenuItem m_ToolStripMenuItemFView;
        private ToolStripMenuItem m_ToolStripMenuItemFLarge;
        private ToolStripMenuItem m_ToolStripMenuItemFSmall;
        private ToolStripMenuItem m_ToolStripMenuItemList;
        private ToolStripMenuItem m_ToolStripMenuItemFDetial;
        private ToolStripMenuItem m_toolStripMenuItemListViewModify;
        private SplitContainer m_splitContainerView;
        private ListView m_listView;
        private UITextBox m_textBoxDescription;
        private ToolStripMenuItem m_ToolStripMenuItemExportPrjInfoFromFavorite;
        private _CurrentPrjCoordsysControl m_CurrentPrjCoordsysControl;
        private UITreeView m_treeViewfavorite;
        private UITreeView m_treeView;

        /// <summary>
        /// Raised with a fresh EventArgs after the current-coordinate-system panel reports a
        /// change, so subscribers can re-read EnableOKButton.
        /// </summary>
        internal event EventHandler SelectIndexChanged;
        internal event EventHandler ApplySelectedPrjCoordSys;

        /// <summary>
        /// 构造函数 -- 初始化组件实例
        /// </summary>
        public SetProjectionControl()
        {
            // InitializeComponent must run first because InitializeControlsText and every later
            // step use the designer-created controls.
            InitializeComponent();
            this.InitializeControlsText();

            // Any exception in the steps below is caught and discarded, so the constructor still
            // returns. The steps after the one that failed are then not run, which can leave the
            // tree, dictionaries or theme unset.
            try
            {
                //! 创建搜索图片
                PictureBox picSearch = new PictureBox();
                // The picture box is docked inside the text box's underlying control, so the
                // magnifier sits at the right edge of the search field.
                picSearch.Dock = DockStyle.Right;            // 停靠在最右侧
                picSearch.Cursor = Cursors.Arrow;            // 指针图片
                picSearch.Image = Properties.ControlsResources.Image_FindFiles;   // 图片
                // AutoSize makes the picture box take the size of the image instead of stretching
                // it across the text box.
                picSearch.SizeMode = PictureBoxSizeMode.AutoSize; // 自动适应
                //！ 将搜图片加入toolStripTextBoxSearch工具栏中
                this.m_toolStripTextBoxSearch.Control.Controls.Add(picSearch);

                // 设置ToolstripButton和ToolstripMenuItem的Image
                this.DetailsToolStripMenuItem.Image = Properties.ControlsResources.Image_arrange_Detail;
                this.ListToolStripMenuItem.Image = Properties.ControlsResources.Image_arrange_List;
                this.LargeIconToolStripMenuItem.Image = Properties.ControlsResources.Image_arrange_Large;
                this.SmallIconToolStripMenuItem.Image = Properties.ControlsResources.Image_arrange_Small;

                //! 设置listview
                this.m_listView.Columns.Add(CoreResources.String_Name, 220, HorizontalAlignment.Left);
                // Three columns are added, name at 220, data type at 100 and owning group at 250
                // pixels wide, and they are shown in the Details view set below.
                this.m_listView.Columns.Add(CoreResources.String_DataType, 100, HorizontalAlignment.Left);
                this.m_listView.Columns.Add(Properties.ControlsResources.String_BelongToGroup, 250, HorizontalAlignment.Left);
                // The 16-pixel list serves the details, list and small-icon views, and the
                // 32-pixel list serves the large-icon view.
                this.m_listView.SmallImageList = m_imageList16;
                this.m_listView.LargeImageList = m_imageList32;
                this.m_listView.View = View.Details;
                this.m_listViewItems = new List<ListViewItem>();
                // In virtual mode the ListView does not keep its own Items. It asks
                // RetrieveVirtualItem for each row by index, so that handler must return an item
                // for every index below VirtualListSize.
                this.m_listView.VirtualMode = true;
                this.m_listView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.m_listView_RetrieveVirtualItem);
                // CacheVirtualItems and SearchForVirtualItem are raised only in virtual mode. They
                // let the control prefetch a range of rows and look up an item by text without an
                // Items collection.
                this.m_listView.CacheVirtualItems += new CacheVirtualItemsEventHandler(this.m_listView_CacheVirtualItems);
                this.m_listView.SearchForVirtualItem += new SearchForVirtualItemEventHandler(this.m_listView_SearchForVirtualItem);
                this.m_listView.LostFocus += new EventHandler(this.m_listView_LostFocus);
                this.m_listView.GotFocus += new EventHandler(this.m_listView_GotFocus);

                //! 设置treeview
                this.m_noneEarthVisible = true;           // 地图投影三种显示形式都为true
                this.m_prjCoorSysVisible = true;
                this.m_geoCoorSysVisible = true;
                this.m_treeView.ImageList = this.m_imageList16;
                this.m_treeView.LostFocus += new EventHandler(this.TreeView_LostFocus);
                this.m_treeView.GotFocus += new EventHandler(this.TreeView_GotFocus);
                // AfterSelect is wired before the tree is filled, so any selection made from here
                // on reaches TreeView_AfterSelected, including the one made by the Load handler.
                this.m_treeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelected);

                //! 设置导航工具栏
                this.m_listTreeNodeHistory = new List<TreeNode>();
                // No node has been visited yet, so back navigation and the history drop-down start
                // disabled.
                this.m_toolStripButtonBack.Enabled = false;
                this.m_toolStripSplitButtonHistory.Enabled = false;

                //! 初始化为没有选中任何投影系统或地为系统
                this.m_bEnable = false;
                this.m_toolStripMenuItemDelete.Enabled = false;
                this.m_toolStripButtonAllWnd.Enabled = false;
                this.m_bSelectedData = true;
                //! 设置控件的大小
                this.m_size = new Size(816, 497);

                //! 加载XML文档
                this.LoadProjectionXml();

                //! 创建dictionary以便用于数据查询
                this.BuildPrjCoorSysDictionary();

                //! 创建dictionary以便用于数据查询
                this.BuildGeoCoorSysDictionary();

                //! 加载TREEVIEW
                this.InitializeTreeView();

                //！ 初始化用户自定义收藏夹treeView
                this.InitializeMyFavoriteTree();
                // The favorites tree is filled here but stays hidden when the control first
                // appears.
                this.m_treeViewfavorite.Visible = false;
                // Load fires after construction, when the control is first shown. The decision on
                // whether to show a current node therefore uses m_prjCoordSys as it stands at that
                // moment, not as it was during the constructor.
                this.Load += new EventHandler(SetProjectionControl_Load);

                // Applies the main form's present theme once at construction; OnChangeThemeStyle
                // handles later theme changes.
                ChangeMyThemeStyle(Application.ActiveApplication.MainForm.ThemeStyle);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a non-NonEarth m_prjCoordSys as a "current" node and hides the panel in every
        /// other case. If m_prjCoordSys is null or of type NonEarth, the method skips the node and
        /// only hides the panel.
        /// </summary>
        void SetProjectionControl_Load(object sender, EventArgs e)
        {
            // Color.FromArgb over ToArgb copies the window colour's present value as a plain
            // colour, so the favorites tree keeps that value even if the system colour changes
            // later.
            m_treeViewfavorite.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            if (this.m_prjCoordSys != null && this.m_prjCoordSys.Type != PrjCoordSysType.NonEarth)
            {
                TreeNode node = new TreeNode();
                node.Text = ControlsResources.String_PrjCoordSys_Current;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.Tag = m_prjCoordSys;
                // Nodes.Add appends the node at the end of the root nodes and returns its index,
                // which is then used to select exactly that node.
                int i = this.m_treeView.Nodes.Add(node);
                // Setting SelectedNode raises AfterSelect, so TreeView_AfterSelected runs for this
                // node before the list view is hidden.
                this.m_treeView.SelectedNode = this.m_treeView.Nodes[i];
                this.m_listView.Visible = false;
                this.m_CurrentPrjCoordsysControl.Visible = true;
                this.ShowCurrenPrjControl();
                // Returning here skips the line below, which would otherwise hide the panel that
                // was just made visible.
                return;
            }
            this.m_CurrentPrjCoordsysControl.Visible = false;
        }

        /// <summary>
        /// The panel holds the edited coordinate system. m_prjCoordSys is replaced first so that
        /// ShowProjectionInformation and the event subscribers all see the new object.
        /// </summary>
        void m_CurrentPrjCoordsysControl_PrjCoordsysInfoChanged(object sender, EventArgs e)
        {
            m_bEnable = true;
            this.m_prjCoordSys = this.m_CurrentPrjCoordsysControl.PrjCoordSysObj;
            // The edited system's own Name is passed along as the title for the information
            // display.
            ShowProjectionInformation(m_prjCoordSys, m_prjCoordSys.Name);
            // The null check skips raising the event when there are no subscribers.
            if (SelectIndexChanged != null)
            {
                SelectIndexChanged(this, new EventArgs());
            }
        }

        #region 属性
        /// <summary>
        /// 是否选中对象
        /// </summary>
        public bool HaveSelectedData
        {
            // Write-only; the value goes to m_bSelectedData, which starts as true in the
            // constructor.
            set
            {
                this.m_bSelectedData = value;
            }
        }

        /// <summary>
        /// 获取控件状态
        /// </summary>
        public bool EnableOKButton
        {
            get
            {
                // Reflects m_bEnable: false from construction until the current-coordinate-system
                // panel reports a change, then true.
                return this.m_bEnable;
            }
        }

        /// <summary>
        ///  获取和设置地图投影的可视性
        /// </summary>
        public bool NoneEarthVisible
        {
            get
            {
                return this.m_noneEarthVisible;
            }
            set
            {
                // The tree is rebuilt on every assignment, even when the value is unchanged.
                // Setting all three visibility properties in a row therefore rebuilds the tree
                // three times.
                this.m_noneEarthVisible = value;
                this.InitializeTreeView();
            }
        }

        /// <summary>
        /// 获取和设置地理坐标系统的可视性
        /// </summary>
        public bool GeoCoorSysVislble
        {
            get
            {
                return this.m_geoCoorSysVisible;
            }
            set
            {
                // As with NoneEarthVisible, the field is stored first and then InitializeTreeView
                // rebuilds the tree from it.
                this.m_geoCoorSysVisible = value;
                this.InitializeTreeView();
            }
        }

        /// <summary>
        /// 获取和设置投影坐标系统的可视性
        /// </summary>
        public bool PrjCoorSysVisible
        {
            get
            {
                return this.m_prjCoorSysVisible;
            }
            set
            {
                // Stored before the rebuild so that InitializeTreeView reads the new value.
                this.m_prjCoorSysVisible = value;
                this.InitializeTreeView();
            }
        }
        #endregion

        /// <summary>
        ///  设置当前显示的文本
        /// </summary>
        private void InitializeControlsText()
        {
            // As in the constructor, an exception here is swallowed. Any assignments after the one
            // that threw are skipped, and those items keep their designer text and images.
            try
            {
                // The suspension-points string is appended to menu item captions such as load,
                // export, import, new, modify and add-to-favorite, but not to toolbar buttons.
                string strBufferTemp = ControlsResources.String_SuspensionPoints;
                this.m_toolStripButtonOpen.ToolTipText = ControlsResources.String_LoadProjectionFile;
                this.m_toolStripButtonSave.ToolTipText = ControlsResources.String_ExportProjectionFile;
                this.m_toolStripButtonOpen.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Add;
                this.m_toolStripButtonSave.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_ExportFile;
                m_toolStripButtonBack.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Back;
                m_toolStripButtonForward.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Forward;
                this.m_toolStripLabelPath.Text = ControlsResources.String_CoordSys_PathName;
                this.m_toolStripButtonFresh.Text = ControlsResources.String_Refresh;
                this.m_toolStripButtonFresh.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Refresh;
                this.m_toolStripSplitButtonFile.Text = ControlsResources.String_File;
                // Menu items use the same resource text as the matching toolbar buttons plus the
                // suspension points, while the toolbar buttons show that text only as a tooltip.
                this.m_openToolStripMenuItem.Text = ControlsResources.String_LoadProjectionFile + strBufferTemp;
                this.m_openToolStripMenuItem.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Add;
                this.m_saveToolStripMenuItem.Text = ControlsResources.String_ExportProjectionFile + strBufferTemp;
                this.m_saveToolStripMenuItem.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_ExportFile;
                this.m_ToolStripMenuItemImportPrjInfo.Text = ControlsResources.String_ImportProjectionInfo + strBufferTemp;
                this.m_ToolStripMenuItemImportPrjInfo.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Import;
                this.m_toolStripMenuItemSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripMenuItemSelectReve.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripMenuItemDelete.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripButton.Text = ControlsResources.String_Button_SetDefault;
                this.m_toolStripButton.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SetBatch;
                this.m_toolStripButton.ToolTipText = ControlsResources.String_SetDefault_ToolTip;
                this.m_toolStripButtonDefault.Text = ControlsResources.String_Button_ReSet;
                this.m_toolStripButtonDefault.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_UndoSysDefault;
                this.m_toolStripButtonDefault.ToolTipText = ControlsResources.String_Reset_ToolTip;
                this.m_toolStripLabelDisplay.Text = ControlsResources.String_Label_WndLayout;
                this.m_toolStripDropDownButtomnShowType.Text = ControlsResources.String_ShowStyle;
                this.LargeIconToolStripMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                this.SmallIconToolStripMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                this.ListToolStripMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                this.DetailsToolStripMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;
                this.m_toolStripButtonAddtofavorite.Text = ControlsResources.String_Button_Addtofavorite;
                this.m_toolStripButtonOpenFile.Text = CoreResources.String_Open;
                this.m_toolStripButtonNewGroup.Text = ControlsResources.String_Button_NewGroup;
                this.m_toolStripButtonNewGroup.ToolTipText = ControlsResources.String_NewGroup_ToolTip;
                this.m_toolStripButtonNewGroup.Image = Properties.ControlsResources.Image_NewGroup;
                this.m_toolStripButtonNewCoordSys.Text = ControlsResources.String_Button_NewCoordSys;
                this.m_toolStripButtonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
                this.m_treetoolStripMenuItem.Text = ControlsResources.String_LookStyle;
                this.LargeToolStripTreeMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                this.LargeIconToolStripMenuItem.Image = Properties.ControlsResources.Image_arrange_Large;
                this.SmallToolStripTreeMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                this.SmallIconToolStripMenuItem.Image = Properties.ControlsResources.Image_arrange_Small;
                this.ListToolStripTreeMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                this.ListToolStripTreeMenuItem.Image = Properties.ControlsResources.Image_arrange_List;
                this.DetailsToolStripTreeMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;
                this.DetailsToolStripTreeMenuItem.Image = Properties.ControlsResources.Image_arrange_Detail;
                this.m_ToolStripMenuItemCreateGroup.Text = ControlsResources.String_Button_NewGroup;
                this.m_ToolStripMenuItemCopy.Text = ControlsResources.String_Copy;
                this.m_ToolStripMenuItemCreate.Text = ControlsResources.String_NewCreate;
                this.m_ToolStripMenuItemDel.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_ToolStripMenuItemRenameSys.Text = ControlsResources.String_Rename;
                this.m_toolStripMenuItemSort.Text = ControlsResources.String_LookStyle;
                this.LargeToolStripContextMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                this.SmallToolStripContextMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                this.ListToolStripContextMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                this.DetailsToolStripContextMenuItem.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;
                this.m_toolStripMenuItemListViewPaste.Text = ControlsResources.String_Paste;
                this.m_toolStripMenuItemListViewCopy.Text = ControlsResources.String_Copy;
                this.m_toolStripMenuItemListViewCreate.Text = ControlsResources.String_Button_NewCoordSys + strBufferTemp;
                this.m_toolStripMenuItemListViewModify.Text = ControlsResources.String_ModifyCoordSys + strBufferTemp;
                this.m_toolStripMenuItemListViewDel.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_ToolStripMenuItemAddSelToFavorite.Text = ControlsResources.String_Button_Addtofavorite + strBufferTemp;
                this.m_ToolStripMenuItemExportPrjInfo.Text = ControlsResources.String_ExportProjectionInfo + strBufferTemp;
                this.m_ToolStripMenuItemExportPrjInfoFromFavorite.Text = ControlsResources.String_ExportProjectionInfo + strBufferTemp;
                this.m_toolStripMenuItemListViewReName.Text = ControlsResources.String_Rename;
                this.m_ToolStripMenuItemFView.Text = ControlsResources.String_LookStyle;
                this.m_ToolStripMenuItemFLarge.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                this.m_ToolStripMenuItemFSmall.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                this.m_ToolStripMenuItemList.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                this.m_ToolStripMenuItemFDetial.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;
                this.m_ToolStripMenuItemExpand.Text = ControlsResources.String_Expand;
                this.m_ToolStripMenuItemNewFolder.Text = ControlsResources.String_Button_NewGroup;
                this.m_ToolStripMenuItemDelFromDisk.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_ToolStripMenuItemReNameDiskFile.Text = ControlsResources.String_Rename;
                this.m_toolStripButtonAllWnd.Image = Properties.ControlsResources.Image_AllWnd;
                this.m_toolStripButtonGroupAndView.Image = Properties.ControlsResources.Image_GroupAndView;
                this.m_toolStripButtonViewParam.Image = Properties.ControlsResources.Image_ViewAndDiscription;
                this.m_toolStripButtonLargeView.Image = Properties.ControlsResources.Image_LargeView;
                this.m_toolStripMenuItemSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripMenuItemSelectReve.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripMenuItemDelete.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
            }
            catch
            {
            }
        }
        /// <summary>
        /// The base class applies its own styling first, and then this control restyles its inner
        /// text boxes, tree and list.
        /// </summary>
        protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            base.OnChangeThemeStyle(themeStyle);
            ChangeMyThemeStyle(themeStyle);
        }
        /// <summary>
        /// Returns without changing anything when there is no theme or panel style. Otherwise it
        /// takes the inner area's font and fore colour for a CustomStyle, and for any other style
        /// it restores the stored original font and colour.
        /// </summary>
        private void ChangeMyThemeStyle(ThemeStyle themeStyle)
        {
            if (themeStyle == null || themeStyle.PanelStyle == null)
            {
                return;
            }
            if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.CustomStyle)
            {
                this.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
            }
            else
            {
                // In the non-custom case the control goes back to m_originalFont and
                // m_originalColor rather than to any font the theme might carry.
                this.Font = m_originalFont;
                this.ForeColor = m_originalColor;
            }
            // Only the path box is tested. If it exists, the search box, tree view and list view
            // are also assumed to exist and are restyled with it.
            if (m_toolStripTextBoxPath != null)
            {
                // The font and colour are set explicitly on each child so that tool strip text
                // boxes, the tree and the list all match the control's resolved font and colour.
                this.m_toolStripTextBoxPath.Font = this.Font;
                this.m_toolStripTextBoxPath.ForeColor = this.ForeColor;
                this.m_toolStripTextBoxSearch.Font = this.Font;
                this.m_toolStripTextBoxSearch.ForeColor = this.ForeColor;
                this.m_treeView.Font = this.Font;
                this.m_treeView.ForeColor = this.ForeColor;
                this.m_listView.Font = this.Font;
                this.m_listView.ForeColor = this.ForeColor;
            }
        }
    }
}
