/*
 * Hosts a symbol picker and manager: a tree of one library's symbol groups (marker, line or fill,
 * chosen by SymbolType), a virtual list of the selected group's items, a preview and a style
 * settings panel. Resources, SymbolType and GeoStyle or GeoStyle3D must be set before the control
 * loads, because the Load handler's Initialize reads them once to build the tree and the settings
 * panel. Selecting a tree node drives the list, the path box and a back/forward history. Picking a
 * list item writes its ID into the working style, which OK or Apply raises through GeoStyleChanged
 * and GeoStyle3DChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;
using System.Drawing.Drawing2D;
using SuperMap.UI;
using SuperMap.Desktop;
namespace SuperMap.Desktop.UI
{
    partial class _ControlSymbolPicker : UIUserControl
    {
        #region 类成员变量
        /// <summary>
        /// Working 3D style. It is null when the picker edits a plain 2D style. When set, the 2D
        /// field below holds a converted copy of it, and OK or Apply converts back into it before
        /// raising GeoStyle3DChanged.
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_symbolGeostyle3D = null;
        private SuperMap.Data.Resources m_resources;
        /// <summary>
        /// Working 2D style that list selection and the settings panels edit. The GeoStyle setter
        /// stores a clone, so the caller's object is not touched until OK or Apply raises
        /// GeoStyleChanged with this instance.
        /// </summary>
        private GeoStyle m_symbolGeoStyle;
        private _SymbolType m_symbolType;
        /// <summary>
        /// The tree node that context-menu commands act on. A right-click records the node under
        /// the cursor here without changing the tree's selection, so it can differ from
        /// m_treeViewSymbolGroup.SelectedNode. AfterSelect and a left click bring the two back in
        /// step.
        /// </summary>
        private TreeNode m_treeNodeCurSel;
        /// <summary>
        /// Node highlighted during the last tree DragOver, kept so its light blue back colour can
        /// be cleared when the cursor moves on or leaves.
        /// </summary>
        private TreeNode m_preTreeNode;
        /// <summary>
        /// List item highlighted as a group drop target during the last list DragOver, cleared when
        /// another item is hovered.
        /// </summary>
        private ListViewItem m_preListViewItem;
        /// <summary>
        /// ID of the symbol last chosen in the list. The preview drawing methods use it as an index
        /// into the system line and hatch tables.
        /// </summary>
        private int m_curSelSymbolID;
        /// <summary>
        /// Tree nodes visited, in visit order, kept index-for-index in step with the History split
        /// button's drop-down items.
        /// </summary>
        private List<TreeNode> m_listTreeNodeHistory;
        /// <summary>
        /// Index into both the history list and the drop-down items of the entry currently shown.
        /// CloseSymbolLibrary sets it to -1 while both collections are empty.
        /// </summary>
        private int m_nHistoryKey;

        private int m_leftWidth;
        private int m_bottomHeight;
        private Geometry m_geometry;
        /// <summary>
        /// Dash styles indexed by symbol ID for the built-in line previews. Index 0 is Solid and
        /// index 5 is Custom, six entries in all.
        /// </summary>
        private List<DashStyle> m_systemLineType;
        /// <summary>
        /// Hatch styles used for fill symbol IDs 2 and up, at index ID minus 2, six entries in all.
        /// </summary>
        private List<HatchStyle> m_systemRegionType;
        /// <summary>
        /// The same List object that the list view serves from, not a copy. Removing an item here
        /// must go together with decrementing VirtualListSize so the count the list view asks for
        /// matches the list.
        /// </summary>
        private List<ListViewItem> m_virtualItems;
        /// <summary>
        /// True except while back, forward or history navigation changes the selection. While
        /// false, AfterSelect does not append a history entry for a node that is already recorded.
        /// </summary>
        private bool m_bRebuildHistoryItems = true;
        /// <summary>
        /// List items copied from the list view; their Tag is either a symbol ID (int) or a
        /// SymbolGroup. Every copy command clears this and m_symbolCopyGroup first, so at most one
        /// clipboard kind holds content.
        /// </summary>
        private List<ListViewItem> m_listSymbolCopied = new List<ListViewItem>();
        /// <summary>
        /// Set after a group is renamed; the next opening of the History drop-down rewrites the
        /// entry texts from the nodes' current FullPath and clears it.
        /// </summary>
        private bool m_needRefreshName = false;

        private Workspace m_workspace;
        /// <summary>
        /// Set only when CreateParamSettingPanel builds the 3D marker panel. SymbolIDChanged pushes
        /// the raster-marker flag into it when a new marker is picked.
        /// </summary>
        private _ControlMarker3DSetting _marker3DSetting;
        #endregion
        
        #region 类成员属性
        /// <summary>
        /// Builders shared by every picker instance, one per library kind. A null builder keeps the
        /// Edit button hidden for that kind, and GetSymbolMarkerBuilder picks among them by
        /// SymbolType.
        /// </summary>
        internal static SymbolFillBuilder SymbolFillBuilder = null;
        internal static SymbolLineBuilder SymbolLineBuilder = null;
        internal static SymbolMarkerBuilder SymbolMarkerBuilder = null;
        /// <summary>
        /// Group copied from the tree. Copy refuses the root (tree level 0), so this is always a
        /// child group or null.
        /// </summary>
        private SymbolGroup m_symbolCopyGroup = null;
        /// <summary>
        /// 资源
        /// </summary>
        public SuperMap.Data.Resources Resources
        {
            get
            {
                return this.m_resources;
            }
            set
            {
                // Besides storing the resources, a non-null value replaces m_workspace with the
                // resources' own workspace, so a Workspace assigned earlier is overwritten; a null
                // value leaves m_workspace as it was.
                this.m_resources = value;
                if (this.m_resources != null)
                {
                    m_workspace = this.m_resources.Workspace;
                }
                this.OnResourcesChanged();
            }
        }
        /// <summary>
        /// 符号属性
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                return m_symbolGeoStyle;
            }
            set
            {
                // Cloning keeps edits made in the picker off the caller's style until OK or Apply
                // hands the clone back.
                if (value != null)
                {
                    m_symbolGeoStyle = value.Clone();
                }
                else
                {
                    m_symbolGeoStyle = null;
                }
                // Assigning a 2D style drops any 3D style. A caller that wants both must assign
                // GeoStyle3D after GeoStyle, because that setter rebuilds the 2D style from the 3D
                // one.
                m_symbolGeostyle3D = null;
                OnGeoStyleChanged();
            }
        }
        /// <summary>
        /// 符号属性3D
        /// </summary>
        public SuperMap.Data.GeoStyle3D GeoStyle3D
        {
            get
            {
                return m_symbolGeostyle3D;
            }
            set
            {
                if (value != null)
                {
                    // The clone becomes the 3D working style, and a fresh 2D style is filled from
                    // it so the 2D-based list, preview and settings panels can work on it. The
                    // conversion reads SymbolType, so that property should already be set.
                    m_symbolGeostyle3D = value.Clone();

                    m_symbolGeoStyle = new GeoStyle();
                    CommonToolkit.GeoStyle3DToGeoStyle(m_symbolGeostyle3D, m_symbolGeoStyle, this.SymbolType);
                }
                else
                {
                    m_symbolGeostyle3D = null;
                    m_symbolGeoStyle = null;
                }
            }
        }
        /// <summary>
        /// 符号类型
        /// </summary>
        public _SymbolType SymbolType
        {
            get
            {
                return m_symbolType;
            }
            set
            {
                // Only stores the kind. Initialize passes it to the list view on Load, and the
                // list view then chooses which library SymbolLibrary returns.
                m_symbolType = value;
                this.OnSymbolTypeChanged();
            }
        }
        /// <summary>
        /// 资源发生改变的时候执行
        /// </summary>
        private void OnResourcesChanged()
        {
        }

        /// <summary>
        /// 风格改变的时候执行
        /// </summary>
        private void OnGeoStyleChanged()
        {
        }

        /// <summary>
        /// 符号类型改变事件的时候执行
        /// </summary>
        private void OnSymbolTypeChanged()
        {
        }

        /// <summary>
        /// 当前(所选中)的Symbol ID
        /// </summary>
        public int SymboID
        {
            get
            {
                // Returns the ID last reported by the list view's SymbolIDChanged, or -1 after
                // CloseSymbolLibrary.
                return m_curSelSymbolID;
            }
        }

        #endregion

        #region 类成员事件
        /// <summary>
        /// 二维风格发生改变的时候触发的事件
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;
        /// <summary>
        /// 三维风格发生改变的时候触发的事件
        /// </summary>
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;
        #endregion

        #region 类成员方法

        /// <summary>
        /// MarkerSymbol SymbolPicker控件构造函数
        /// </summary>
        public _ControlSymbolPicker()
        {
            // InitializeComponent must run first; every line below touches controls it creates.
            InitializeComponent();
            m_doubleClickAction = DoubleClickAction.None;
            // Remembers the initial tree width and settings panel height taken from the laid-out
            // controls.
            m_leftWidth = m_treeViewSymbolGroup.Width;
            m_bottomHeight = m_panelSetting.Height;
            this.m_needRefreshName = false;
            m_largeIconButton.Checked = true;
            m_textBoxSymbolPath.Enabled = true;
            m_textBoxSymbolSearch.Enabled = true;
            // The Edit button stays hidden until Initialize finds a builder for the current symbol
            // kind.
            m_buttonSymbolEdit.Hide();
            ProcessUIString();

            ///listViewSymbol
            m_listViewSymbol.Alignment = System.Windows.Forms.ListViewAlignment.Top;
            m_listViewSymbol.ContextMenuStrip = m_MenuStripSymbol;
            // Four columns for the details view. Column index 2 is the owning group's name, which
            // the tree's AfterLabelEdit rewrites for every shown item after a rename.
            m_listViewSymbol.Columns.Add(CoreResources.String_Name, 280, System.Windows.Forms.HorizontalAlignment.Left);
            m_listViewSymbol.Columns.Add(CoreResources.String_DataType, 100, System.Windows.Forms.HorizontalAlignment.Left);
            m_listViewSymbol.Columns.Add(ControlsResources.String_BelongToGroup, 100, System.Windows.Forms.HorizontalAlignment.Left);
            m_listViewSymbol.Columns.Add(ControlsResources.String_SymbolID, 100, System.Windows.Forms.HorizontalAlignment.Left);

            m_listTreeNodeHistory = new List<TreeNode>();
            // Order matters: line symbol ID n previews with entry n, and the region outline uses
            // entry LineSymbolID minus 1.
            m_systemLineType = new List<DashStyle>();
            m_systemLineType.Add(DashStyle.Solid);
            m_systemLineType.Add(DashStyle.Dash);
            m_systemLineType.Add(DashStyle.Dot);
            m_systemLineType.Add(DashStyle.DashDot);
            m_systemLineType.Add(DashStyle.DashDotDot);
            m_systemLineType.Add(DashStyle.Custom);

            m_systemRegionType = new List<HatchStyle>();
            // Order matters: fill symbol ID 2 maps to BackwardDiagonal and ID 7 to Vertical,
            // because DrawPreViewFillSymbol indexes with ID minus 2.
            m_systemRegionType.Add(HatchStyle.BackwardDiagonal);
            m_systemRegionType.Add(HatchStyle.Cross);
            m_systemRegionType.Add(HatchStyle.DiagonalCross);
            m_systemRegionType.Add(HatchStyle.ForwardDiagonal);
            m_systemRegionType.Add(HatchStyle.Horizontal);
            m_systemRegionType.Add(HatchStyle.Vertical);

            // The list view reports each new selection through this event, which feeds the working
            // style and the preview.
            m_listViewSymbol.SymbolIDChanged += new SymbolIDChangedEventHandler(m_listViewSymbol_SymbolIDChanged);

            // The only image in the list, so ImageIndex 0, which the root node sets and child
            // nodes copy, is the group icon.
            m_treeImageList.Images.Add(ControlsResources.Image_Resources_Normal);
            m_treeViewSymbolGroup.ImageList = m_treeImageList;

            // Aliases the list view's item storage so the drag, delete and copy handlers here can
            // edit the virtual items directly.
            this.m_virtualItems = this.m_listViewSymbol.m_listViewItems;
            this.m_symbolGeoStyle = null;
            this.m_resources = null;
            this.m_symbolType = _SymbolType.None;
            // Data loading waits for Load so that properties set after construction are in place
            // when Initialize runs.
            this.Load += new EventHandler(_ControlSymbolPicker_Load);
            this.Disposed += new EventHandler(_ControlSymbolPicker_Disposed);
            this.HandleDestroyed += new EventHandler(_ControlSymbolPicker_HandleDestroyed);
            this.m_preViewGroupBox.Text = ControlsResources.String_Preview;
        }

        void _ControlSymbolPicker_Disposed(object sender, EventArgs e)
        {
            // Disposes the tool strips and the list view with its image lists explicitly, then
            // forces a collection; any failure during teardown is swallowed.
            try
            {
                this.toolStrip1.Dispose();
                this.toolStrip2.Dispose();
                this.m_listViewSymbol.DisposeAllImageLists();
                this.m_listViewSymbol.Dispose();
                System.GC.Collect();
            }
            catch
            {
            }
        }

        void _ControlSymbolPicker_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Frees the list view's images as soon as the window handle goes away, before
                // Disposed runs.
                this.m_listViewSymbol.ReleaseAllImages();
            }
            catch
            {
            }
        }

        void _ControlSymbolPicker_Load(object sender, EventArgs e)
        {
            // All data setup runs here, once per load, using the Resources, SymbolType and style
            // values set beforehand.
            this.Initialize();
        }
        /// <summary>
        /// 初始化控件UI资源字符串
        /// </summary>
        private void ProcessUIString()
        {
            // Replaces the designer's placeholder captions with localized resource strings; any
            // missing resource leaves the remaining captions unchanged because the whole block
            // shares one catch.
            try
            {
                #region  _ControlSymbolPicker上半部分控件
                m_labelSymbolPath.Text = ControlsResources.String_Label_SymbolPath;
                m_labelSymbolSearch.Text = ControlsResources.String_Label_SymbolSearch;
                m_labelWidowLayout.Text = ControlsResources.String_Label_WndLayout;
                m_labelIconStyle.Text = ControlsResources.String_Label_IconShowStyle;

                m_toolBarFileDropDownButton.Text = ControlsResources.String_File;
                m_toolBarMenuItemOpenLibFile.Text = ControlsResources.String_OpenSymbolLibrary;
                m_toolBarMenuItemCloseLibFile.Text = ControlsResources.String_CloseSymbolLibrary;
                m_toolBarMenuItemExportLibFile.Text = ControlsResources.String_ExportSymbolLibrary;
                m_toolBarMenuItemImportLibFile.Text = ControlsResources.String_ImportSymbolLibrary;
                m_toolBarMenuItemExit.Text = ControlsResources.String_Exit;

                m_toolBarEditDropDownButton.Text = CoreResources.String_Control_Edit;
                m_toolBarMenuItemPaste.Text = ControlsResources.String_Paste;
                m_toolBarMenuItemCopy.Text = ControlsResources.String_Copy;
                m_toolBarMenuItemNewGroup.Text = ControlsResources.String_NewGroup;
                m_toolBarMenuItemRename.Text = ControlsResources.String_Rename;
                m_toolBarMenuItemRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;

                m_toolBarButtonHistory.Text = ControlsResources.String_History;
                #endregion

                #region  m_treeViewSymbolGroup
                m_treeViewMenuItemRootNewGroup.Text = ControlsResources.String_NewGroup;
                m_treeViewMenuItemRootRename.Text = ControlsResources.String_Rename;
                m_treeViewMenuItemRootPaste.Text = ControlsResources.String_Paste;
                m_treeViewMenuItemRootExport.Text = ControlsResources.String_Export;
                m_treeViewMenuItemRootImport.Text = ControlsResources.String_Import;

                m_treeViewMenuItemNewGroup.Text = ControlsResources.String_NewGroup;
                m_treeViewMenuItemCopy.Text = ControlsResources.String_Copy;
                m_treeViewMenuItemPaste.Text = ControlsResources.String_Paste;
                m_treeViewMenuItemRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                m_treeViewMenuItemExport.Text = ControlsResources.String_Export;
                m_treeViewMenuItemRename.Text = ControlsResources.String_Rename;
                #endregion

                #region ListViewSymbol
                m_listViewMenuItemIconStyle.Text = ControlsResources.String_Label_IconShowStyle;
                m_listViewMenuItemSmallIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                m_listViewMenuItemLargeIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                m_listViewMenuItemListIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                m_listViewMenuItemDetailIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;

                m_listViewMenuItemCopy.Text = ControlsResources.String_Copy;
                m_listViewMenuItemPaste.Text = ControlsResources.String_Paste;
                m_listViewMenuItemRename.Text = ControlsResources.String_Rename;
                m_listViewMenuItemRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                m_listViewMenuItemExportSymbol.Text = ControlsResources.String_Export;
                #endregion

                #region 最下半部分的三个按钮
                m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
                m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                #endregion

                #region 大中小视图转换控件
                m_largeIconButton.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                m_smallIconButton.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                m_listIconButton.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                m_detailIconButton.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;
                #endregion

                #region 布局控件
                m_layoutButtonAllWnd.Text = ControlsResources.String_LayoutAll;
                m_layoutButtonHideLeft.Text = ControlsResources.String_LayoutHideLeft;
                m_layoutButtonHideBottom.Text = ControlsResources.String_LayoutHideBottom;
                m_layoutButtonOnlyListView.Text = ControlsResources.String_LayoutOnlyListView;
                #endregion

                #region 前进，后退控件
                m_viewBackButton.Text = ControlsResources.String_Back;
                m_viewForwardButton.Text = ControlsResources.String_Forward;
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// ListView 拖动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listViewSymbol_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                // Starts a move drag carrying the dragged item. The drop handlers ignore the
                // payload and act on the list's current selection instead.
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
            catch
            {
            }
        }

        /// <summary>
        /// ListView 拖动进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listViewSymbol_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Accepts whatever effect the drag source allows so that DragOver and DragDrop are
                // raised.
                e.Effect = e.AllowedEffect;
            }
            catch
            {
            }
        }

        /// <summary>
        /// ListView 拖动悬浮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listViewSymbol_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Move;
                // Converts the screen point to this control's coordinates minus the list panel's
                // offset. Because the list fills its panel from (0,0), this gives list
                // coordinates: a cursor 10 px right of the panel's left edge is at control x 207,
                // and 207 minus 197 gives 10.
                Point clientPoint = this.PointToClient(new Point(e.X - m_panelListView.Location.X, e.Y - m_panelListView.Location.Y));
                ListViewItem listViewItem = m_listViewSymbol.GetItemAt(clientPoint.X, clientPoint.Y);
                // Clears the previous highlight only when the cursor is over a different item, or
                // over no item.
                if (m_preListViewItem != null && !m_preListViewItem.Equals(listViewItem))
                {
                    m_preListViewItem.BackColor = Color.Empty;
                }
                // Only items that represent a group are valid drop targets, so only they are
                // highlighted and remembered.
                if (listViewItem != null && listViewItem.Tag is SymbolGroup)
                {
                    this.m_preListViewItem = listViewItem;
                    listViewItem.BackColor = Color.LightBlue;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// ListView 拖动放手事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listViewSymbol_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // HitTest with the same coordinate conversion as DragOver; a drop on a symbol item
                // or on empty space does nothing.
                Point clientPoint = this.PointToClient(new Point(e.X - m_panelListView.Location.X, e.Y - m_panelListView.Location.Y));
                ListViewItem listViewItem = m_listViewSymbol.HitTest(clientPoint).Item;
                if (listViewItem != null && listViewItem.Tag is SymbolGroup)
                {
                    SymbolGroup symbolGroup = listViewItem.Tag as SymbolGroup;
                    ListViewItem selectedItem = null;

                    // Walks the selected indices from last to first so that removing an item from
                    // m_virtualItems does not shift the positions of the indices still to be
                    // visited.
                    for (int i = m_listViewSymbol.SelectedIndices.Count - 1; i >= 0; i--)
                    {
                        selectedItem = m_virtualItems[m_listViewSymbol.SelectedIndices[i]];
                        // Moves rather than copies. The item leaves the list only when the library
                        // reports success, so a failed move keeps the symbol visible in its
                        // current group.
                        if (MoveSymbol(symbolGroup, System.Convert.ToInt32(selectedItem.Tag), false))
                        {
                            this.m_virtualItems.Remove(selectedItem);
                            // Keeps the virtual size equal to m_virtualItems.Count after each
                            // removal.
                            this.m_listViewSymbol.VirtualListSize--;
                        }
                    }

                    // Clears the drop target's highlight left by DragOver.
                    listViewItem.BackColor = Color.Empty;
                }
            }
            catch
            {
            }
        }
        private void m_listViewSymbol_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Runs before the context menu shows so that its items reflect the current
                // selection.
                if (e.Button == MouseButtons.Right)
                {
                    if (m_listViewSymbol.SelectedIndices.Count == 0)
                    {
                        this.m_listViewMenuItemCopy.Enabled = false;
                        this.m_listViewMenuItemRename.Enabled = false;
                        this.m_listViewMenuItemRemove.Enabled = false;
                        this.m_listViewMenuItemExportSymbol.Enabled = false;
                    }
                    else
                    {
                        this.m_listViewMenuItemCopy.Enabled = true;
                        this.m_listViewMenuItemRename.Enabled = true;
                        this.m_listViewMenuItemRemove.Enabled = true;
                        // Symbols whose IDs are not found in the library cannot be exported,
                        // copied, renamed or removed. When every selected item is such a symbol,
                        // all four commands are disabled.
                        if (AllSelectItemsAreSystemSymbol(this.m_listViewSymbol.SelectedIndices))
                        {
                            this.m_listViewMenuItemExportSymbol.Enabled = false;
                            this.m_listViewMenuItemCopy.Enabled = false;
                            this.m_listViewMenuItemRename.Enabled = false;
                            this.m_listViewMenuItemRemove.Enabled = false;
                        }
                        else
                        {
                            this.m_listViewMenuItemExportSymbol.Enabled = true;
                        }
                        if (this.m_listViewSymbol.SelectedIndices.Count > 0)
                        {
                            // Rename acts on the focused item only, so it is disabled when that
                            // item's ID is not in the library, even if other selected items are.
                            SuperMap.Data.Symbol selectedSymbol = SymbolLibrary.FindSymbol((int)m_listViewSymbol.FocusedItem.Tag);
                            if (selectedSymbol == null)
                            {
                                this.m_listViewMenuItemRename.Enabled = false;
                            }
                        }
                    }

                    // Paste stays enabled whenever something is selected, even with an empty
                    // clipboard, in which case PasteSymbolToListView only refreshes the list.
                    if (this.m_listSymbolCopied.Count == 0 &&  this.m_symbolCopyGroup == null && this.m_listViewSymbol.SelectedIndices.Count == 0)
                    {
                        this.m_listViewMenuItemPaste.Enabled = false;
                    }
                    else
                    {
                        this.m_listViewMenuItemPaste.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }


        private void m_listViewSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+C and Ctrl+V share the context menu's code paths; Ctrl+B is taken and
                // ignored.
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.B:
                            break;
                        case Keys.C:
                            CopySymbolFromListView();
                            break;
                        case Keys.V:
                            PasteSymbolToListView();
                            break;
                        case Keys.A:
                            // Items[i] on a virtual list view fetches each item through
                            // RetrieveVirtualItem, so this marks every served item selected.
                            for (int i = 0; i < m_listViewSymbol.Items.Count; i++)
                            {
                                m_listViewSymbol.Items[i].Selected = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Delete:
                            // Same confirmation and removal as the context menu's Remove.
                            this.RemoveSymbolOrGroupItem();
                            break;
                        case Keys.F2:
                            this.m_listViewSymbol.LabelEdit = true;
                            // Edits the first selected item; with nothing selected the index
                            // access throws and the catch ends the handler.
                            this.m_virtualItems[this.m_listViewSymbol.SelectedIndices[0]].BeginEdit();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// ListView 在编辑完标签文字后引发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listViewSymbol_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                // A null label (edit cancelled), an empty label or an unchanged text cancels the
                // edit, so no rename reaches the library.
                if (e.Label != null && e.Label.Length > 0 && !e.Label.Equals(this.m_listViewSymbol.FocusedItem.Text))
                {

                    // Renames only symbols found in the library; an ID that is not found cancels
                    // the edit so the list keeps the old text.
                    Symbol symbol = SymbolLibrary.FindSymbol((int)this.m_listViewSymbol.FocusedItem.Tag);
                    if (symbol != null)
                    {
                        symbol.Name = e.Label;
                        this.m_listViewSymbol.FocusedItem.ToolTipText = e.Label;
                        SetWorkspaceModifyStatus();
                    }
                    else
                    {
                        //文字错误
                        e.CancelEdit = true;
                    }
                }
                else
                {
                    e.CancelEdit = true;
                }
            }
            catch
            {
            }
        }

        private void m_listViewSymbol_SymbolIDChanged(object sender, _SymbolIDChangedEventArgs e)
        {
            try
            {
                // The ID is always recorded, even when no style is being edited (browse mode) and
                // the rest is skipped.
                this.m_curSelSymbolID = e.SymbolID;
                if (m_symbolGeoStyle != null)
                {
                    // The same picked ID lands in the marker, line or fill slot, depending on
                    // which library the list is showing.
                    if (SymbolLibrary is SymbolMarkerLibrary)
                    {
                        this.m_symbolGeoStyle.MarkerSymbolID = e.SymbolID;
                    }
                    else if (SymbolLibrary is SymbolLineLibrary)
                    {
                        this.m_symbolGeoStyle.LineSymbolID = e.SymbolID;
                    }
                    else if (SymbolLibrary is SymbolFillLibrary)
                    {
                        this.m_symbolGeoStyle.FillSymbolID = e.SymbolID;
                    }
                    // For a 3D style the ID is written as a marker ID, and the flag below tells
                    // the 3D style whether the symbol is a 3D marker.
                    if (this.GeoStyle3D != null)
                    {
                        int symbolID = e.SymbolID;
                        this.GeoStyle3D.MarkerSymbolID = symbolID;

                        // The lookup always uses the marker library of Resources, whatever library
                        // the list shows.
                        Symbol symbol = ((SymbolLibrary)this.Resources.MarkerLibrary).FindSymbol(symbolID);
                        if (symbol != null)
                        {
                            // The 3D flag is derived from the symbol's own type, and the preview
                            // switches its display to match.
                            bool bIsMarker3D = symbol.Type == SuperMap.Data.SymbolType.Marker3D;
                            this.GeoStyle3D.IsMarker3D = bIsMarker3D;
                            m_panelPreview.ModifyPictureBoxState(bIsMarker3D);
                            if (_marker3DSetting != null)
                            {
                                _marker3DSetting.IsRasterSymbol = CommonToolkit.SymbolLibraryWrap.IsRasterMarker(symbol);
                                _marker3DSetting.UpdateControlValue();
                            }
                        }
                        else
                        {

                            // An ID not in the marker library is treated as a plain, non-raster
                            // marker.
                            this.GeoStyle3D.IsMarker3D = false;
                            if (_marker3DSetting != null)
                            {
                                _marker3DSetting.IsRasterSymbol = false;
                                _marker3DSetting.UpdateControlValue();
                            }
                        }
                    }
                    // Refreshes the preview from the updated working style.
                    this.UpdatePreviewPanel();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 判断当前符号是否在当前符号组中包含
        /// </summary>
        /// <param name="group"></param>
        /// <param name="symbol"></param>
        /// <returns></returns>
        private bool ISCurrentGroupContainsCurrentSymbol(SymbolGroup group, Symbol symbol)
        {
            // Linear scan comparing each member of the group with the symbol through Equals. An
            // empty group, or any exception, gives false.
            bool bContain = false;
            try
            {
                for (int i = 0; i < group.Count; i++)
                {
                    if (group[i].Equals(symbol))
                    {
                        bContain = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return bContain;
        }

        /// <summary>
        /// 判断是否所选的项都是系统部件
        /// </summary>
        /// <returns></returns>
        private bool AllSelectItemsAreSystemSymbol(ListView.SelectedIndexCollection selectedIndexCollection)
        {
            // Starts true and turns false at the first selected ID found in the library. "System"
            // here means not found in SymbolLibrary, and an empty selection counts as all system.
            bool bSystemSymbol = true;
            try
            {
                Symbol selectedSymbol = null;
                for (int i = 0; i < selectedIndexCollection.Count; i++)
                {
                    selectedSymbol = this.SymbolLibrary.FindSymbol((int)m_virtualItems[selectedIndexCollection[i]].Tag);
                    if (selectedSymbol != null)
                    {
                        bSystemSymbol = false;
                        break;
                    }
                }
            }
            catch
            {
            }
            return bSystemSymbol;
        }


        void m_treeViewSymbolGroup_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Accepting the allowed effect is needed for the tree to receive DragOver and
                // DragDrop.
                e.Effect = e.AllowedEffect;
            }
            catch
            {
            }
        }

        void m_treeViewSymbolGroup_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // 整体坐标转控件坐标
                Point clientPoint = this.PointToClient(new Point(e.X + m_panelTreeView.Location.X, e.Y - m_panelTreeView.Location.Y));
                // The point is built from the screen position shifted by the tree panel's
                // location, then converted to this control's coordinates before the node lookup.
                TreeNode targetNode = m_treeViewSymbolGroup.GetNodeAt(clientPoint);
                //设置颜色
                if (this.m_preTreeNode != null && this.m_preTreeNode != targetNode)
                {
                    this.m_preTreeNode.BackColor = Color.Empty;
                }
                if (targetNode != null)
                {
                    targetNode.BackColor = Color.LightBlue;
                    this.m_preTreeNode = targetNode;
                    // Making the neighbours visible scrolls the tree while dragging near its top
                    // or bottom edge.
                    if (targetNode.NextVisibleNode != null)
                    {
                        targetNode.NextVisibleNode.EnsureVisible();
                    }
                    if (targetNode.PrevVisibleNode != null)
                    {
                        targetNode.PrevVisibleNode.EnsureVisible();
                    }
                    // The move cursor is shown only over a node; empty space keeps the effect from
                    // DragEnter.
                    e.Effect = DragDropEffects.Move;
                }
            }
            catch
            {
            }
        }

        private void m_treeViewSymbolGroup_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // Clears the last highlight when the drag leaves the tree without dropping.
                if (this.m_preTreeNode != null)
                {
                    this.m_preTreeNode.BackColor = Color.Empty;
                }
            }
            catch
            {
            }
        }

        private void m_treeViewSymbolGroup_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Point clientPoint = this.PointToClient(new Point(e.X + m_panelTreeView.Location.X, e.Y - m_panelTreeView.Location.Y));
                // Any node, including the root, is a valid target; the selected list items are
                // moved into that node's group.
                TreeNode dropNode = m_treeViewSymbolGroup.HitTest(clientPoint).Node;
                if (dropNode != null)
                {
                    SymbolGroup desSymbolGroup = dropNode.Tag as SymbolGroup;
                    ListViewItem selectedItem = null;
                    // Reverse order for the same reason as the list drop: earlier indices stay
                    // valid while later items are removed.
                    for (int i = m_listViewSymbol.SelectedIndices.Count - 1; i >= 0; i--)
                    {
                        selectedItem = m_virtualItems[m_listViewSymbol.SelectedIndices[i]];
                        if (MoveSymbol(desSymbolGroup, System.Convert.ToInt32(selectedItem.Tag), false))
                        {
                            this.m_virtualItems.Remove(selectedItem);
                            this.m_listViewSymbol.VirtualListSize--;
                        }
                    }
                    // Clears the selection so no index points past the shrunken virtual list.
                    this.m_listViewSymbol.SelectedIndices.Clear();
                    //设置颜色
                    dropNode.BackColor = Color.Empty;
                }
            }
            catch
            {
            }
        }

        private void m_treeViewSymbolGroup_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Tree shortcuts: Ctrl+C copies the selected group, except the root at level 0;
                // Ctrl+V pastes into the selected node.
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            this.m_symbolCopyGroup = null;
                            this.m_listSymbolCopied.Clear();
                            // Copying the root is refused: m_symbolCopyGroup stays null, so a
                            // later paste has nothing to paste.
                            if (this.m_treeViewSymbolGroup.SelectedNode.Level > 0)
                            {
                                this.m_symbolCopyGroup = this.m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                            }
                            break;
                        case Keys.V:
                            if (this.m_listSymbolCopied.Count > 0)
                            {
                                PasteItemFromSymbolCopied(this.m_treeViewSymbolGroup.SelectedNode, this.m_listSymbolCopied.ToArray());
                            }

                            if (this.m_symbolCopyGroup != null)
                            {
                                PasteItemFromGroupCopied(m_treeViewSymbolGroup.SelectedNode, this.m_symbolCopyGroup);
                            }
                            // Reassigning SymbolGroup re-fills the list when the paste target is
                            // the group being shown.
                            if (m_treeNodeCurSel.Equals(this.m_treeViewSymbolGroup.SelectedNode))
                            {
                                this.m_listViewSymbol.SymbolGroup = m_treeNodeCurSel.Tag as SymbolGroup;
                            }
                            break;
                        default:
                            break;
                    }
                }
                // This switch runs whether or not Ctrl is held, so Ctrl+Delete also deletes and
                // Ctrl+F2 also starts editing.
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        string strWarningHead = ControlsResources.String_RemoveAction_Warning;
                        strWarningHead += string.Format(CoreResources.String_RemoveGroup_Confirm, this.m_treeViewSymbolGroup.SelectedNode.Text);
                        string strCaption = ControlsResources.String_RemoveSymbolGroup;
                        SymbolGroup symbolGroup = this.m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                        // The root group can never be deleted from the keyboard; only child groups
                        // reach the confirmation box.
                        if (!symbolGroup.Equals(SymbolLibrary.RootGroup))
                        {
                            if (MessageBox.Show(strWarningHead, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                SymbolGroup curSymbolGroup = this.m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                                RemoveCurrentChildSymbolGroup(curSymbolGroup, m_treeViewSymbolGroup.SelectedNode);
                            }
                        }
                        break;
                    case Keys.F2:
                        if (m_treeViewSymbolGroup.SelectedNode != null)
                        {
                            m_treeViewSymbolGroup.SelectedNode.BeginEdit();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }
        private void m_treeViewSymbolGroup_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {

                if (e.Button == MouseButtons.Right)
                {
                    // A right click selects nothing by itself, so the node under the cursor is
                    // recorded here for the context menu commands.
                    TreeNode curNode = this.m_treeViewSymbolGroup.GetNodeAt(e.Location);

                    if (curNode != null)
                    {
                        // On empty space the previous m_treeNodeCurSel is kept.
                        this.m_treeNodeCurSel = curNode;
                    }

                    // Paste is enabled only when a symbol list or a group has been copied.
                    if (this.m_listSymbolCopied.Count == 0 && this.m_symbolCopyGroup == null)
                    {
                        this.m_treeViewMenuItemPaste.Enabled = false;
                    }
                    else
                    {
                        this.m_treeViewMenuItemPaste.Enabled = true;
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // A left click clears any drag highlight on the selected node and makes it the
                    // command target.
                    if (m_treeViewSymbolGroup.SelectedNode != null)
                    {
                        m_treeViewSymbolGroup.SelectedNode.BackColor = Color.Empty;
                        this.m_treeNodeCurSel = m_treeViewSymbolGroup.SelectedNode;
                    }
                }
            }
            catch
            {
            }
        }

        //选择改变时发生
        private void m_treeViewSymbolGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Every selection change, by mouse, keyboard, path box or history, passes through
                // here, which keeps the command target, the list, the path box and the preview in
                // step.
                this.m_treeNodeCurSel = e.Node;
                m_treeNodeCurSel.Expand();
                this.m_textBoxSymbolPath.Text = e.Node.FullPath;

                // A node enters the history when it is new to it. During ordinary selection
                // (rebuild flag true) even a revisited node is appended again; navigation sets the
                // flag false so stepping through the history does not grow it.
                if (!this.m_listTreeNodeHistory.Contains(e.Node)||this.m_bRebuildHistoryItems)
                {
                    // Caps the history: when 31 entries exist, the oldest is dropped before
                    // adding, so it never holds more than 31. The key moves down one so it still
                    // names the same entry for SetTreeNodeHistory to uncheck.
                    if (this.m_listTreeNodeHistory.Count > 30)
                    {
                        m_listTreeNodeHistory.RemoveAt(0);
                        m_toolBarButtonHistory.DropDownItems.RemoveAt(0);
                        if (this.m_nHistoryKey > 0)
                        {
                            this.m_nHistoryKey--;
                        }
                    }
                    m_listTreeNodeHistory.Add(e.Node);
                    SetTreeNodeHistory(e.Node);
                }
                // Re-fills the list from the new group using the current search text as filter.
                RefreshSymbolListPanel(m_textBoxSymbolSearch.Text);
                this.m_panelPreview.SymbolGroup = this.m_treeNodeCurSel.Tag as SymbolGroup;
            }
            catch
            {
            }
        }

        private void m_treeViewSymbolGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Rejects empty or cancelled labels. A valid name is written to the library group
                // before the tree keeps the label.
                SymbolGroup curGroup = e.Node.Tag as SymbolGroup;
                if (e.Label != null && e.Label.Length > 0)
                {
                    // Validity is checked against the children of the parent of m_treeNodeCurSel's
                    // group, so a name a sibling already uses is refused.
                    if (IsSymbolGroupNameValid(e.Label))
                    {
                        curGroup.Name = e.Label;
                        // Only when the renamed group is the one the list shows do the list's
                        // group-name cells change.
                        if (m_treeViewSymbolGroup.SelectedNode.Equals(m_treeNodeCurSel))
                        {
                            for (int i = 0; i < this.m_virtualItems.Count; i++)
                            {
                                // Sub-item 2 is the owning-group column added in the constructor.
                                m_virtualItems[i].SubItems[2].Text = e.Label;
                            }
                            this.m_listViewSymbol.Refresh();
                        }
                        e.Node.EndEdit(true);
                        SetWorkspaceModifyStatus();
                        // History entries store full paths as text, so the next opening of the
                        // History drop-down must rewrite them.
                        this.m_needRefreshName = true;
                    }
                    else
                    {
                        // On a clash the old name is shown with the rejected one, the edit is
                        // cancelled and editing restarts so the user can try another name.
                        string strInfo = string.Format(ControlsResources.String_NewGroupNameExist_Rename, curGroup.Name, e.Label);
                        string strCaprion = ControlsResources.String_ErrorWhenRename;
                        if (MessageBox.Show(strInfo, strCaprion, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            e.CancelEdit = true;
                            this.m_needRefreshName = true;
                            e.Node.BeginEdit();
                        }
                    }
                }
                else
                {
                    e.CancelEdit = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 判断将要修改的组名是否合法
        /// </summary>
        /// <param name="strGroupName"></param>
        /// <returns></returns>
        private bool IsSymbolGroupNameValid(string strGroupName)
        {
            // Defaults to valid, so the root, which has no parent, may take any name, and any
            // exception also lets the name through.
            bool bIsValid = true;
            try
            {
                SymbolGroup curSymbolGroup = m_treeNodeCurSel.Tag as SymbolGroup;
                // Only the root has a null Parent; every other group is checked against its
                // siblings.
                if (curSymbolGroup.Parent != null)
                {
                    SymbolGroups siblingGroup = curSymbolGroup.Parent.ChildGroups;
                    if (siblingGroup.Contains(strGroupName))
                    {
                        bIsValid = false;
                    }
                }
            }
            catch
            {
            }
            return bIsValid;
        }
        #endregion

        #region 一些数据初始化的方法

        /// <summary>
        /// 加载数据
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Resources and kind go to the list view first; this fixes which library
                // SymbolLibrary returns for everything below.
                this.m_listViewSymbol.Resources = this.Resources;
                this.m_panelPreview.Resources = this.Resources;

                this.m_listViewSymbol.SymbolType = this.SymbolType;
                try
                {
                    // Nothing is selected yet on first load, so this normally throws and is
                    // skipped; AfterSelect sets the preview group once the tree is built.
                    this.m_panelPreview.SymbolGroup = this.m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                }
                catch
                {
                }

                // Without resources or with kind None the control stays empty, with no tree,
                // settings panel or preview geometry.
                if (this.m_resources != null && this.m_symbolType != _SymbolType.None)
                {

                    this.m_layoutButtonHideBottom.Enabled = true;
                    // A null style puts the control in manage-only mode; a style puts it in pick
                    // mode.
                    this.InitializeControlStatus(this.m_symbolGeoStyle);
                    this.CreateParamSettingPanel(this.SymbolType);
                    this.CreatePreViewGeometry(this.SymbolType);
                    if (this.GeoStyle != null)
                    {
                        // Pick mode: the list starts on the style's current ID for the kind, the
                        // Edit button appears only if a builder for that kind is registered, and
                        // line symbols start in large icons while the other kinds start in small
                        // icons.
                        switch (this.m_symbolType)
                        {
                            case _SymbolType.None:
                                break;
                            case _SymbolType.Marker:
                                m_listViewSymbol.m_OriginSelID = this.m_symbolGeoStyle.MarkerSymbolID;
                                this.m_buttonSymbolEdit.Visible = SymbolMarkerBuilder != null;
                                m_listViewSymbol.View = View.SmallIcon;
                                break;
                            case _SymbolType.Line:
                                m_listViewSymbol.View = View.LargeIcon;
                                this.m_listViewSymbol.m_OriginSelID = this.m_symbolGeoStyle.LineSymbolID;
                                this.m_buttonSymbolEdit.Visible = SymbolLineBuilder != null;
                                break;
                            case _SymbolType.Fill:
                                m_listViewSymbol.View = View.SmallIcon;
                                this.m_listViewSymbol.m_OriginSelID = this.m_symbolGeoStyle.FillSymbolID;
                                this.m_buttonSymbolEdit.Visible = SymbolFillBuilder != null;
                                break;
                            default:
                                break;
                        }
                    }
                    // Builds the tree, which selects the root and then the group of the starting
                    // symbol, and syncs the view buttons with the view mode chosen above.
                    RefreshGroupTreeView();
                    UpdateButtonState();
                }
            }
            catch
            {
            }
        }
        #region 默认添加的方法

        /// <summary>
        /// 初始化各个控件的状态
        /// </summary>
        /// <param name="geoStyle"></param>
        private void InitializeControlStatus(GeoStyle geoStyle)
        {
            try
            {
                // With no style there is nothing to preview or configure, so the bottom row is
                // hidden once and its height plus a 5 px gap goes to the panels above: 278 + 127 +
                // 5 = 410 px.
                if (geoStyle == null)
                {
                    if (this.m_panelPreview.Visible && this.m_panelSetting.Visible)
                    {
                        this.m_preViewGroupBox.Visible = false;
                        this.m_panelPreview.Visible = false;
                        this.m_panelSetting.Visible = false;
                        // Guarded by the visibility check so a second call does not grow the
                        // panels again.
                        this.m_panelTreeView.Height = this.m_panelTreeView.Height + this.m_panelSetting.Height + 5;
                        this.m_panelListView.Height = this.m_panelListView.Height + this.m_panelSetting.Height + 5;
                    }
                    this.m_layoutButtonAllWnd.Enabled = false;
                    this.m_layoutButtonHideLeft.Enabled = false;
                    this.m_layoutButtonHideBottom.Checked = true;
                    this.m_layoutButtonAllWnd.Checked = false;
                    this.m_buttonApply.Visible = false;
                    this.m_buttonOK.Visible = false;
                    // Only browsing remains, so the dismiss button reads Close instead of Cancel.
                    this.m_buttonCancel.Text = ControlsResources.String_Button_Close;
                }
                else
                {
                    // Pick mode: full layout, OK and Apply shown, and Cancel restored.
                    this.m_layoutButtonAllWnd.Enabled = true;
                    this.m_layoutButtonHideLeft.Enabled = true;
                    this.m_layoutButtonAllWnd.Checked = true;
                    this.m_layoutButtonHideBottom.Checked = false;
                    this.m_buttonApply.Visible = true;
                    this.m_buttonOK.Visible = true;
                    this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 符号列表刷新
        /// </summary>
        public void RefreshSymbolListPanel(string strFilter)
        {
            try
            {
                // Does nothing when no node is selected. Assigning SymbolGroup after Filter is
                // what makes the list rebuild with the new filter.
                TreeNode _selNode = this.m_treeViewSymbolGroup.SelectedNode;
                if (_selNode != null)
                {
                    this.m_listViewSymbol.Filter = strFilter;
                    // The node's Tag is always the SymbolGroup it shows, as set by
                    // RefreshGroupTreeView, FillSymbolGroup and the group-creating methods.
                    this.m_listViewSymbol.SymbolGroup = _selNode.Tag as SymbolGroup;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 符号库工作空间
        /// </summary>
        public SuperMap.Data.Workspace Workspace
        {
            get
            {
                return this.m_workspace;
            }
            set
            {
                // Only stores the workspace; SetWorkspaceModifyStatus uses it after each library
                // edit.
                m_workspace = value;
                this.OnWorkspaceChanged();
            }
        }

        private void OnWorkspaceChanged()
        {
        }

        /// <summary>
        /// 创建不同类型的参数设置页面
        /// </summary>
        private void CreateParamSettingPanel(_SymbolType symbolType)
        {
            try
            {
                // Builds one settings control, docks it to fill the bottom panel and wires its
                // change event back into the working style. When the control's grandparent is a
                // Form, that form is widened for the chosen kind.
                switch (symbolType)
                {
                    case _SymbolType.None:
                        break;
                    case _SymbolType.Marker:
                        Control settingControl = null;
                        // 2D when only the 2D style is set; when a 3D style is present the 3D
                        // marker panel is used instead.
                        if (this.m_symbolGeoStyle != null && this.GeoStyle3D == null)
                        {
                            //这里确定是二维的
                            settingControl = new _ControlPointSetting();
                            _ControlPointSetting pointSetting2D = settingControl as _ControlPointSetting;
                            pointSetting2D.GeoStyle = m_symbolGeoStyle;
                            pointSetting2D.GeoStyleChanged += new GeoStyleChangedEventHandler(ControlsSetting_GeoStyleChanged);
                        }
                        else if (this.GeoStyle3D != null)
                        {
                            //这里确定是三维的
                            settingControl = new _ControlMarker3DSetting();
                            _marker3DSetting = settingControl as _ControlMarker3DSetting;
                            _marker3DSetting.GeoStyle3D = this.GeoStyle3D;
                            _marker3DSetting.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(ControlSetting_GeoStyle3DChanged);
                        }
                        this.m_panelSetting.Controls.Add(settingControl);
                        // Width assignments assume the control sits two levels below its dialog
                        // form; other hosts are left alone.
                        if (this.Parent.Parent is Form)
                        {
                            this.Parent.Parent.Width = 800;
                        }
                        settingControl.Dock = DockStyle.Fill;
                        break;
                    case _SymbolType.Line:
                        _ControlLineSetting lineSetting = new _ControlLineSetting();
                        //先将三维风格传过去,如果此时的风格为三维显示风格,则将三维风格属性转为二维风格属性,可以显示
                        lineSetting.GeoStyle3D = m_symbolGeostyle3D;
                        // The 3D style goes to the panel first, then any 3D style is converted
                        // into the 2D style the panel edits, so a 3D line is displayed through its
                        // 2D equivalent.
                        CommonToolkit.GeoStyle3DToGeoStyle(m_symbolGeostyle3D, m_symbolGeoStyle, _SymbolType.Line);
                        lineSetting.GeoStyle = m_symbolGeoStyle;
                        lineSetting.GeoStyleChanged += new GeoStyleChangedEventHandler(ControlsSetting_GeoStyleChanged);
                        this.m_panelSetting.Controls.Add(lineSetting);
                        if (this.Parent.Parent is Form)
                        {
                            this.Parent.Parent.Width = 720;
                        }
                        lineSetting.Dock = DockStyle.Fill;
                        break;
                    case _SymbolType.Fill:
                        _ControlFillSetting fillSetting = new _ControlFillSetting();
                        // Same order as the line case; the fill panel also gets the resources so
                        // it can look up fill symbols.
                        fillSetting.GeoStyle3D = m_symbolGeostyle3D;
                        CommonToolkit.GeoStyle3DToGeoStyle(m_symbolGeostyle3D, m_symbolGeoStyle, _SymbolType.Fill);
                        fillSetting.GeoStyle = m_symbolGeoStyle;
                        fillSetting.Resources = this.m_resources;
                        fillSetting.GeoStyleChanged += new GeoStyleChangedEventHandler(ControlsSetting_GeoStyleChanged);
                        if (this.Parent.Parent is Form)
                        {
                            this.Parent.Parent.Width = 815;
                        }
                        this.m_panelSetting.Controls.Add(fillSetting);
                        fillSetting.Dock = DockStyle.Fill;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        private void ControlSetting_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            try
            {
                // The 3D style from the settings panel is adopted and previewed only while
                // something is subscribed to GeoStyle3DChanged; otherwise the change is ignored.
                if (GeoStyle3DChanged != null)
                {
                    m_symbolGeostyle3D = e.GeoStyle3D;
                    this.UpdatePreviewPanel();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 创建预览所需的Geometry对象
        /// </summary>
        /// <param name="symbolType"></param>
        private void CreatePreViewGeometry(_SymbolType symbolType)
        {
            try
            {
                switch (symbolType)
                {
                    case _SymbolType.None:
                        break;
                    // Marker preview geometry is a single point at (16, 16).
                    case _SymbolType.Marker:
                        //点符号 
                        m_geometry = new GeoPoint(16, 16);
                        break;
                    case _SymbolType.Line:
                        // 线符号
                        m_geometry = new GeoLine();
                        // Line preview geometry is one horizontal segment from (0, 8) to (32, 8).
                        Point2Ds point2Ds = new Point2Ds();
                        point2Ds.Add(new Point2D(0, 8));
                        point2Ds.Add(new Point2D(32, 8));
                        (m_geometry as GeoLine).AddPart(point2Ds);
                        break;
                    case _SymbolType.Fill:
                        // 填充符号
                        m_geometry = new GeoRegion();
                        // Fill preview geometry is a rectangle sized from the preview panel's
                        // pixels converted to millimetres at the screen DPI.
                        Graphics gg = this.m_panelPreview.CreateGraphics();
                        gg.PageUnit = GraphicsUnit.Millimeter;
                        // Pixels divided by DPI times 25.4 gives millimetres. The 109 px tall, 175
                        // px wide panel at 96 DPI rounds to 29 and 46 mm, giving a 27 mm height
                        // after minus 2 and a 42 mm width after minus 4.
                        int height = System.Convert.ToInt32(this.m_panelPreview.Height / gg.DpiY * 25.4) - 2;
                        int width = System.Convert.ToInt32(this.m_panelPreview.Width / gg.DpiX * 25.4) - 4;
                        gg.Dispose();
                        Point2Ds point2Ds3 = new Point2Ds();
                        // Ring traced counter-clockwise from the bottom edge; the bottom edge sits
                        // 0.4 units up.
                        point2Ds3.Add(new Point2D(0, 0.4));
                        point2Ds3.Add(new Point2D(width, 0.4));
                        point2Ds3.Add(new Point2D(width, height));
                        point2Ds3.Add(new Point2D(0, height));
                        point2Ds3.Add(new Point2D(0, 0));
                        (m_geometry as GeoRegion).AddPart(point2Ds3);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 更新预览窗口
        /// </summary>
        private void UpdatePreviewPanel()
        {
            try
            {
                 // For a 3D marker the preview gets the 3D style and the 2D style is refreshed
                 // from it before the shared assignments below.
                 if (this.m_symbolGeostyle3D != null && this.SymbolType == _SymbolType.Marker)
                {
                    m_panelPreview.GeoStyle3D = this.m_symbolGeostyle3D;
                    CommonToolkit.GeoStyle3DToGeoStyle(m_symbolGeostyle3D, this.m_symbolGeoStyle, _SymbolType.Marker);
                }
                // Preview and geometry share the working style object, so later edits to it show
                // up on the next redraw.
                m_panelPreview.GeoStyle = m_symbolGeoStyle;
                m_geometry.Style = m_symbolGeoStyle;
                
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// 符号属性发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlsSetting_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // Mirrors the 3D handler: the style is taken over and previewed only while
                // GeoStyleChanged has a subscriber.
                if (GeoStyleChanged != null)
                {
                    m_symbolGeoStyle = e.GeoStyle;

                    this.UpdatePreviewPanel();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///刷新板塔视图显示
        /// </summary>
        private void RefreshGroupTreeView()
        {
            try
            {
                // Rebuilds from scratch; clearing first drops every node, including those the
                // history list still refers to, whose TreeView becomes null.
                m_treeViewSymbolGroup.Nodes.Clear();
                TreeNodeCollection treeNodeCollection = m_treeViewSymbolGroup.Nodes;
                SymbolGroup rootGroup = this.m_listViewSymbol.SymbolLibrary.RootGroup;
                TreeNode rootTreeNode = new TreeNode();//根节点
                rootTreeNode.ImageIndex = 0; //设置根节点的图标
                rootTreeNode.Text = rootGroup.Name;
                rootTreeNode.Tag = rootGroup;
                // Only the root gets the root menu (new group, rename, paste, export, import);
                // child nodes get the item menu from FillSymbolGroup.
                rootTreeNode.ContextMenuStrip = m_menuStripGroupClass;
                treeNodeCollection.Add(rootTreeNode);
                FillSymbolGroup(rootGroup, rootTreeNode);
                rootTreeNode.Expand();
                // Selecting the root raises AfterSelect, which fills the list and adds a history
                // entry.
                this.m_treeViewSymbolGroup.SelectedNode = rootTreeNode;

                // Both lookups use the starting symbol ID recorded in Initialize.
                Symbol originSymbol = SymbolLibrary.FindSymbol(this.m_listViewSymbol.m_OriginSelID);
                SymbolGroup originSymbolGroup = SymbolLibrary.FindGroup(this.m_listViewSymbol.m_OriginSelID);
                // Jumps to the starting symbol's group when that symbol exists and does not sit
                // directly in the root, giving a second history entry.
                if (originSymbolGroup != rootGroup && originSymbol != null)
                {
                    TreeNode originNode = GetCurrentTreeNodeBySymbolGroup(this.m_treeViewSymbolGroup.SelectedNode, originSymbolGroup);
                    this.m_treeViewSymbolGroup.SelectedNode = originNode;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将SmartSymbolGroup加载并显示出来
        /// </summary>
        private void FillSymbolGroup(SymbolGroup parentGroup, TreeNode parentNode)
        {
            try
            {
                TreeNode groupNode = null;
                // Depth-first walk that mirrors each child group as a node, tagging it with its
                // group and copying the parent's icon index.
                foreach (SymbolGroup superGroup in parentGroup.ChildGroups)
                {
                    groupNode = parentNode.Nodes.Add(superGroup.Name);
                    groupNode.Tag = superGroup;
                    groupNode.ContextMenuStrip = m_menuStripGroupItem;
                    groupNode.ImageIndex = parentNode.ImageIndex;
                    FillSymbolGroup(superGroup, groupNode);
                }
            }
            catch
            {
            }
        }
        public SymbolLibrary SymbolLibrary
        {
            get
            {
                // Delegates to the list view, which chooses marker, line or fill from the
                // SymbolType given in Initialize.
                return this.m_listViewSymbol.SymbolLibrary;
            }
        }
        /// <summary>
        /// 导出符号
        /// </summary>
        /// <param name="symlib">要导出的符号库</param>
        private void ExportCurrentSymbolLibrary(SymbolLibrary symlib)
        {
            try
            {
                SaveFileDialog exportSymbolLibraryDialog = new SaveFileDialog();
                // Default file name and filter follow the library kind; a library of another kind
                // gets neither.
                if (symlib is SymbolMarkerLibrary)
                {
                    exportSymbolLibraryDialog.FileName = "MarkerLibrary";
                    exportSymbolLibraryDialog.Filter = ControlsResources.String_MarkerLibrary_Filter;
                }
                else if (symlib is SymbolLineLibrary)
                {
                    exportSymbolLibraryDialog.FileName = "LineLibrary";
                    exportSymbolLibraryDialog.Filter = ControlsResources.String_LineLibrary_Filter;
                }
                else if (symlib is SymbolFillLibrary)
                {
                    exportSymbolLibraryDialog.FileName = "FillLibrary";
                    exportSymbolLibraryDialog.Filter = ControlsResources.String_FillLibrary_Filter;
                }
                if (exportSymbolLibraryDialog.ShowDialog() == DialogResult.OK)
                {
                    // Writes the library only if the user confirms the dialog.
                    symlib.ToFile(exportSymbolLibraryDialog.FileName);
                }
            }
            catch
            {
            }
        }

        private void m_toolBarMenuItemExportLibFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the whole library that the list is showing.
                ExportCurrentSymbolLibrary(this.SymbolLibrary);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 追加SymbolGroup
        /// </summary>
        private void AppendSymbolGroup(SymbolGroup symbolGroupParent, SymbolGroup symbolGroupSrc)
        {
            try
            {
                // Deep-copies a source group under a parent. An empty name becomes the child-group
                // prefix, and a name taken in the parent is replaced by prefix plus the first free
                // number.
                string strSymbolGroupName = symbolGroupSrc.Name;
                if (strSymbolGroupName.Length == 0)
                {
                    strSymbolGroupName = CoreResources.String_ChildSymbolGroup;
                }
                // GetValidSymbolGroupname starts counting from 1, so if "Roads" is taken and
                // prefix+"1" is free, the copy is named prefix+"1".
                if (symbolGroupParent.ChildGroups.Contains(strSymbolGroupName))
                {
                    GetValidSymbolGroupname(symbolGroupParent, ref strSymbolGroupName, 0);
                }
                // The new group is created in the parent's library, and symbols are added through
                // that group's library.
                SymbolGroup desSymbolGroup = symbolGroupParent.ChildGroups.Create(strSymbolGroupName);
                for (int i = 0; i < symbolGroupSrc.Count; i++)
                {
                    Symbol srcSymbol = symbolGroupSrc[i];
                    SymbolMarker3D marker3DSymbol = srcSymbol as SymbolMarker3D;
                    // 3D marker symbols are left out of the copy, which is what the confirmation
                    // shown before import warns about.
                    if (marker3DSymbol == null)
                    {
                        desSymbolGroup.Library.Add(symbolGroupSrc[i], desSymbolGroup);
                    }
                }
                // Recurses in forward order, so child groups keep their order in the copy.
                for (int i = 0; i < symbolGroupSrc.ChildGroups.Count; i++)
                {
                    AppendSymbolGroup(desSymbolGroup, symbolGroupSrc.ChildGroups[i]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 导入符号库
        /// </summary>
        private void ImportSymbolLibrary()
        {
            try
            {
                OpenFileDialog openSymbolLibraryDialog = new OpenFileDialog();
                openSymbolLibraryDialog.Multiselect = false;//选择一个文件
                // Loads the chosen file into a temporary resources object of the matching kind,
                // then copies its root group as a new child of the current command target.
                SuperMap.Data.Resources tmpResources = new SuperMap.Data.Resources();
                SymbolLibrary desSymbolLibrary = null;
                if (SymbolLibrary is SymbolMarkerLibrary)
                {
                    openSymbolLibraryDialog.Filter = ControlsResources.String_MarkerLibrary_Filter;
                    desSymbolLibrary = tmpResources.MarkerLibrary;
                }
                else if (SymbolLibrary is SymbolLineLibrary)
                {
                    openSymbolLibraryDialog.Filter = ControlsResources.String_LineLibrary_Filter;
                    desSymbolLibrary = tmpResources.LineLibrary;
                }
                else if (SymbolLibrary is SymbolFillLibrary)
                {
                    openSymbolLibraryDialog.Filter = ControlsResources.String_FillLibrary_Filter;
                    desSymbolLibrary = tmpResources.FillLibrary;
                }

                // The file dialog and the confirmation must both be accepted; cancelling either
                // imports nothing.
                if (openSymbolLibraryDialog.ShowDialog() == DialogResult.OK && MessageBox.Show(ControlsResources.String_ImportSymbolMarker3DLib, CoreResources.String_Prompt, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // The library of the temporary resources is filled, not the live one, so the
                    // import cannot replace existing symbols.
                    desSymbolLibrary.FromFile(openSymbolLibraryDialog.FileName);
                    // The imported content lands under m_treeNodeCurSel's group; the root group's
                    // copy becomes one new child group.
                    SymbolGroup lastSymbolGroup = m_treeNodeCurSel.Tag as SymbolGroup;
                    AppendSymbolGroup(lastSymbolGroup, desSymbolLibrary.RootGroup);
                    RefreshGroupTreeView();
                }
                // The temporary resources are disposed on the normal path once their content has
                // been copied.
                tmpResources.Dispose();
            }
            catch
            {
            }
        }

        private void m_toolBarMenuItemImportLibFile_Click(object sender, EventArgs e)
        {
            try
            {
                ImportSymbolLibrary();
            }
            catch
            {
            }
        }

        private void SetWorkspaceModifyStatus()
        {
            try
            {
                // Sets the caption to a different value and then back to the original, so the
                // visible caption is unchanged while the setter runs twice. It is skipped when the
                // workspace already reports being modified, and does nothing before a workspace is
                // known.
                if (!m_workspace.IsModified)
                {
                    string strCaption = m_workspace.Caption;
                    m_workspace.Caption = "_____________________________________";
                    m_workspace.Caption = strCaption;
                }
            }
            catch
            {
            }
        }

        private void LoadSymbolLibrary()
        {
            try
            {
                // Replaces the current library's contents with a file of the same kind; the filter
                // limits the dialog to that kind.
                OpenFileDialog openSymbolLibraryDialog = new OpenFileDialog();
                openSymbolLibraryDialog.Multiselect = false;//选择一个文件
                if (SymbolLibrary is SymbolMarkerLibrary)
                {
                    openSymbolLibraryDialog.Filter = ControlsResources.String_MarkerLibrary_Filter;
                }
                else if (SymbolLibrary is SymbolLineLibrary)
                {
                    openSymbolLibraryDialog.Filter = ControlsResources.String_LineLibrary_Filter;
                }
                else if (SymbolLibrary is SymbolFillLibrary)
                {
                    openSymbolLibraryDialog.Filter = ControlsResources.String_FillLibrary_Filter;
                }
                if (openSymbolLibraryDialog.ShowDialog() == DialogResult.OK)
                {
                    // UI state is cleared before loading so no node, item, history entry or
                    // clipboard entry refers to the old contents.
                    CloseSymbolLibrary();

                    // Loads into the live library returned by SymbolLibrary, which replaces its
                    // symbols and groups.
                    SymbolLibrary.FromFile(openSymbolLibraryDialog.FileName);
                    // The recently-used ID list for this kind is static, shared by every picker,
                    // and would otherwise point at IDs from the old file.
                    if (SymbolLibrary is SymbolMarkerLibrary)
                    {
                        _SymbolListView.m_listRecentlySelMarkerSymbolID.Clear();
                    }
                    else if (SymbolLibrary is SymbolLineLibrary)
                    {
                        _SymbolListView.m_listRecentlySelLineSymbolID.Clear();
                    }
                    else if (SymbolLibrary is SymbolFillLibrary)
                    {
                        _SymbolListView.m_listRecentlySelFillSymbolID.Clear();
                    }
                    RefreshGroupTreeView();
                    // Re-enables the search and path boxes that CloseSymbolLibrary disabled.
                    this.m_textBoxSymbolSearch.Enabled = true;
                    this.m_textBoxSymbolPath.Enabled = true;
                    this.m_listViewSymbol.RefreshSymbolList();
                    this.m_panelPreview.Resources = this.Resources;
                }
            }
            catch
            {
            }
        }

        private void CloseSymbolLibrary()
        {
            try
            {
                // Resets UI state and caches only; the library's symbols are replaced when
                // LoadSymbolLibrary reads a file.
                if (SymbolLibrary is SymbolMarkerLibrary)
                {
                    _SymbolListView.m_listRecentlySelMarkerSymbolID.Clear();
                }
                else if (SymbolLibrary is SymbolLineLibrary)
                {
                    _SymbolListView.m_listRecentlySelLineSymbolID.Clear();
                }
                else if (SymbolLibrary is SymbolFillLibrary)
                {
                    _SymbolListView.m_listRecentlySelFillSymbolID.Clear();
                }

                // The tree empties and the list shows nothing; the virtual size must drop to 0
                // together with the item list.
                this.m_treeViewSymbolGroup.Nodes.Clear();
                this.m_virtualItems.Clear();
                this.m_listViewSymbol.VirtualListSize = 0;

                this.m_toolBarButtonHistory.DropDownItems.Clear();
                this.m_listTreeNodeHistory.Clear();
                // With the drop-down empty, SetTreeNodeHistory skips unchecking, and the next
                // entry gets key 0.
                this.m_nHistoryKey = -1;

                this.m_listSymbolCopied.Clear();
                this.m_symbolCopyGroup = null;

                this.m_textBoxSymbolSearch.Text = string.Empty;
                this.m_textBoxSymbolPath.Text = string.Empty;
                // Search and path input stay off until a library is loaded again.
                this.m_textBoxSymbolSearch.Enabled = false;
                this.m_textBoxSymbolPath.Enabled = false;
                this.m_viewBackButton.Enabled = false;
                this.m_viewForwardButton.Enabled = false;
                this.m_treeNodeCurSel = null;
                this.m_curSelSymbolID = -1;
                // Closing counts as a workspace change.
                SetWorkspaceModifyStatus();
            }
            catch
            {
            }

        }
        private void m_toolBarMenuItemCloseLibFile_Click(object sender, EventArgs e)
        {
            try
            {
                CloseSymbolLibrary();
            }
            catch
            {
            }
        }

        private void DisposePreviewResource()
        {
            try
            {
                // Releases the preview geometry when the picker is dismissed; later preview
                // updates must not run after this.
                if (this.m_geometry != null)
                {
                    this.m_geometry.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 退出符号管理器.
        /// </summary>
        private void m_toolBarMenuItemExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the parent form's DialogResult closes a modal dialog once the handler
                // returns, without raising the style events.
                this.ParentForm.DialogResult = DialogResult.OK;
                DisposePreviewResource();
            }
            catch
            {
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes with OK first, then publishes the working styles.
                this.ParentForm.DialogResult = DialogResult.OK;
                // Publishes the 2D style, then records the chosen ID in the list view's
                // recently-used list.
                if (GeoStyleChanged != null && m_symbolGeoStyle != null)
                {
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_symbolGeoStyle));
                    this.m_listViewSymbol.FillSelSymbolToRecentlyUsedList(this.m_listViewSymbol.SymbolID);
                }
                if (GeoStyle3DChanged != null && m_symbolGeostyle3D != null)
                {
                    // The 2D style holds the latest edits, so it is converted into the 3D style
                    // before that style is published.
                    CommonToolkit.GeoStyleToGeoStyle3D(m_symbolGeoStyle, this.m_symbolGeostyle3D, this.SymbolType);
                    GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(this.m_symbolGeostyle3D));
                    this.m_listViewSymbol.FillSelSymbolToRecentlyUsedList(this.m_listViewSymbol.SymbolID);
                }
                // The preview geometry is disposed only after the events, which is why OK and
                // Apply differ only in closing and disposing.
                DisposePreviewResource();
            }
            catch
            {
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel publishes nothing; the caller's style was never changed because the
                // picker only edited a clone.
                this.ParentForm.DialogResult = DialogResult.Cancel;
                DisposePreviewResource();
            }
            catch
            {
            }
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Same publishing as OK, but the dialog stays open and the preview geometry is
                // kept.
                if (GeoStyleChanged != null && m_symbolGeoStyle != null)
                {
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_symbolGeoStyle));
                    this.m_listViewSymbol.FillSelSymbolToRecentlyUsedList(this.m_listViewSymbol.SymbolID);
                }
                if (GeoStyle3DChanged != null && m_symbolGeostyle3D != null)
                {
                    CommonToolkit.GeoStyleToGeoStyle3D(m_symbolGeoStyle, this.m_symbolGeostyle3D, this.SymbolType);
                    GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(this.m_symbolGeostyle3D));
                    this.m_listViewSymbol.FillSelSymbolToRecentlyUsedList(this.m_listViewSymbol.SymbolID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移动符号
        /// </summary>
        /// <param name="desGroup">目标符号组</param>
        /// <param name="symbolID">要移动或者复制的符号的ID</param>
        /// <param name="bCopy">如果为true则复制，否则是移动</param>
        /// <returns>true标识移动或者复制成功；否则为失败</returns>
        private bool MoveSymbol(SymbolGroup desGroup, int symbolID, bool bCopy)
        {
            bool bResult = false;
            try
            {
                // Resolves the ID in the shown library. An unknown ID gives false without touching
                // the target, so callers keep the item on failure.
                Symbol srcSymbol = this.SymbolLibrary.FindSymbol(symbolID);
                if (srcSymbol != null)
                {
                    if (bCopy)
                    {
                        // Copy adds the symbol to the target group's library, which lets
                        // AppendSelectedSymbolGroup copy into another library. Success is assumed
                        // once Add returns.
                        desGroup.Library.Add(srcSymbol, desGroup);
                        bResult = true;
                    }
                    else
                    {
                        // Move moves the symbol by ID inside the target's library and reports that
                        // library's result.
                        bResult = desGroup.Library.MoveTo(srcSymbol.ID, desGroup);
                    }
                }
            }
            catch
            {
            }
            return bResult;
        }
        /// <summary>
        /// 判断源节点是否包含目标节点
        /// </summary>
        /// <param name="desGroup"></param>
        /// <param name="srcGroup"></param>
        /// <returns></returns>
        private bool IsSrcGroupContainsDesGroup(SymbolGroup desGroup, SymbolGroup srcGroup)
        {
            bool bContain = false;
            try
            {
                // True when the target group is the source group itself or any of its descendants.
                // Pasting A into A, or into a child of A, is refused.
                if (srcGroup.Equals(desGroup))
                {
                    bContain = true;
                }
                for (int i = 0; i < srcGroup.ChildGroups.Count; i++)
                {
                    // Stops the descent as soon as any branch found the target.
                    if (bContain)
                    {
                        break;
                    }
                    bContain = IsSrcGroupContainsDesGroup(desGroup, srcGroup.ChildGroups[i]);
                }

            }
            catch
            {

            }
            return bContain;
        }

        /// <summary>
        /// 移动符号组时候调用
        /// </summary>
        /// <param name="desGroup">目的组.</param>
        /// <param name="srcGroup">要移动的符号组.</param>
        /// <param name="curNode">要移动或者复制的符号的当前节点.</param>
        /// <param name="bCopy">如果为true则拷贝,否则为移动.</param>
        /// <returns></returns>
        private bool MoveSymbolGroup(SymbolGroup desGroup, SymbolGroup srcGroup, TreeNode curNode, bool bCopy)
        {
            bool bResult = false;
            try
            {
                string strInfo = string.Empty;
                string strCaprion = string.Empty;
                // Refuses a move or copy into the group itself or into one of its descendants,
                // which would recurse forever, with a message that names the case.
                if (IsSrcGroupContainsDesGroup(desGroup, srcGroup))
                {
                    if (bCopy)
                    {
                        if (desGroup.Equals(srcGroup))
                        {
                            strInfo = string.Format(ControlsResources.String_ErrorTip_CopySameSymbolGroup, srcGroup.Name);
                        }
                        else
                        {
                            strInfo = string.Format(ControlsResources.String_ErrorTip_CopyChildSymbolGroup, srcGroup.Name);
                        }
                        strCaprion = ControlsResources.String_ErrorWhenCopySymbolGroup;
                    }
                    else
                    {
                        if (desGroup.Equals(srcGroup))
                        {
                            strInfo = string.Format(ControlsResources.String_ErrorTip_MoveSameSymbolGroup, srcGroup.Name);
                        }
                        else
                        {
                            strInfo = string.Format(ControlsResources.String_ErrorTip_MoveChildSymbolGroup, srcGroup.Name);
                        }
                        strCaprion = ControlsResources.String_ErrorWhenMoveSymbolGroup;
                    }
                    MessageBox.Show(strInfo, strCaprion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return bResult;
                }

                string strSymbolGroupName = srcGroup.Name;
                // A child with the same name already in the target is refused with a message,
                // rather than merged.
                if (!desGroup.ChildGroups.Contains(strSymbolGroupName))
                {
                    SymbolGroup symbolGroup = desGroup.ChildGroups.Create(strSymbolGroupName);

                    if (symbolGroup != null)
                    {
                        // Adds the tree node itself. PasteItemFromGroupCopied later rebuilds the
                        // target's children from the library anyway.
                        TreeNode childNode = curNode.Nodes.Add(symbolGroup.Name);
                        childNode.Tag = symbolGroup;
                        childNode.ImageIndex = 0;
                        childNode.ContextMenuStrip = m_menuStripGroupItem;
                        // Symbols are processed from last to first so that, when moving, removing
                        // from srcGroup does not shift indices not yet visited; failures of single
                        // symbols are ignored.
                        for (int i = srcGroup.Count - 1; i >= 0; i--)
                        {
                            MoveSymbol(symbolGroup, srcGroup[i].ID, bCopy);

                        }
                        SymbolGroup describeSymbolGroup = null;
                        // Child groups recurse from last to first for the same reason, each under
                        // the node just created.
                        for (int i = srcGroup.ChildGroups.Count - 1; i >= 0; i--)
                        {
                            describeSymbolGroup = srcGroup.ChildGroups[i];
                            MoveSymbolGroup(symbolGroup, describeSymbolGroup, childNode, bCopy);
                        }
                        // Reports success once the group is created, whatever happened to
                        // individual symbols or subgroups.
                        bResult = true;
                    }
                }
                else
                {
                    // Name clash in the target: a message is shown and the result stays false.
                    string strMessage = string.Format(ControlsResources.String_Tip_ChildGroupAlreadyExist, srcGroup.Name);
                    MessageBox.Show(strMessage, ControlsResources.String_Tips_OperationFailed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                //do nothing
            }
            return bResult;
        }
        #endregion

        /// <summary>
        /// 返回一个SymbolBuilder的实例
        /// </summary>
        /// <returns></returns>
        private SymbolBuilder GetSymbolMarkerBuilder()
        {
            SymbolBuilder symbolBuilder = null;
            // Picks the static builder for the current kind; None gives null.
            switch (m_symbolType)
            {
                case _SymbolType.Fill:
                    symbolBuilder = SymbolFillBuilder;
                    break;
                case _SymbolType.Line:
                    symbolBuilder = SymbolLineBuilder;
                    break;
                case _SymbolType.Marker:
                    symbolBuilder = SymbolMarkerBuilder;
                    break;
                default:
                    break;
            }
            return symbolBuilder;
        }

        /// <summary>
        /// 显示符号绘制器
        /// </summary>
        private void ShowSymbolBuilder()
        {
            // Opens the builder for the current kind on the group the list shows and with the
            // picker's current style. It does nothing when no builder is registered.
            SymbolBuilder _symbolBuilder = GetSymbolMarkerBuilder();
            if (_symbolBuilder != null)
            {
                // Removing before adding keeps exactly one subscription, because the builders are
                // static and shared, and this runs on every Edit.
                _symbolBuilder.SymbolAdded -= new SymbolAddedEventHandler(symbolBuilder_SymbolAdded);
                _symbolBuilder.SymbolAdded += new SymbolAddedEventHandler(symbolBuilder_SymbolAdded);
                // The builder gets resources, kind, target group and style before it opens.
                _symbolBuilder.Resources = m_resources;
                _symbolBuilder.SymbolType = this.SymbolType;
                _symbolBuilder.SymbolGroup = this.m_listViewSymbol.SymbolGroup;
                _symbolBuilder.GeoStyle = this.GeoStyle;
                // Only an OK result marks the workspace modified and brings the builder's style
                // back.
                if (_symbolBuilder.ShowBuilder() == DialogResult.OK)
                {
                    this.SetWorkspaceModifyStatus();
                    this.m_listViewSymbol.UpdateSymbolImage();
                    // Assigning through the GeoStyle setter clones the builder's style and drops
                    // any 3D style.
                    this.GeoStyle = _symbolBuilder.GeoStyle;
                    UpdatePreviewPanel();
                    // Pushes the new style into whichever settings control was created by
                    // CreateParamSettingPanel; it is always the panel's first control.
                    if (this.m_panelSetting.Visible && this.m_panelSetting.Controls.Count > 0)
                    {
                        Control control = this.m_panelSetting.Controls[0];
                        if (control is _ControlFillSetting)
                        {
                            _ControlFillSetting _controlFillSetting = control as _ControlFillSetting;
                            _controlFillSetting.GeoStyle = GeoStyle;
                        }
                        else if (control is _ControlLineSetting)
                        {
                            _ControlLineSetting _controlLineSetting = control as _ControlLineSetting;
                            _controlLineSetting.GeoStyle = GeoStyle;
                        }
                        else if (control is _ControlPointSetting)
                        {
                            _ControlPointSetting _controlPointSetting = control as _ControlPointSetting;
                            _controlPointSetting.GeoStyle = GeoStyle;
                        }
                    }
                }
            }
        }

        void symbolBuilder_SymbolAdded(object sender, SymbolAddedEventArgs e)
        {
            try
            {
                // Refreshes only when the builder added to the library and group the list is
                // showing.
                if (this.m_listViewSymbol.SymbolLibrary == e.SymbolLibrary && e.SymbolGroup == m_listViewSymbol.SymbolGroup)
                {
                    m_listViewSymbol.RefreshSymbolList();
                }
            }
            catch
            {
            }
        }

        private void m_buttonSymbolEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The Edit button exists only when a builder was registered, so ShowSymbolBuilder
                // normally finds one.
                ShowSymbolBuilder();
            }
            catch
            {
            }
        }

        private void m_listViewSymbol_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // Serves items straight from the shared item list by index; the list view never
                // asks beyond VirtualListSize, which the edit handlers keep equal to the count.
                if (m_virtualItems != null)
                {
                    e.Item = this.m_virtualItems[e.ItemIndex];
                }
            }
            catch
            {
            }
        }

        private void m_toolBarMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Both clipboard kinds are cleared so that only the kind being copied holds
                // content.
                this.m_symbolCopyGroup = null;
                this.m_listSymbolCopied.Clear();
                if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    // From the tree only child groups are copyable; from the list every selected
                    // item is stored by reference.
                    if (this.m_treeViewSymbolGroup.SelectedNode.Level > 0)
                    {
                        this.m_symbolCopyGroup = this.m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                    }
                }
                else if (m_listViewSymbol.ContainsFocus || m_listViewSymbol.Focused)
                {
                    // Stores the items in selection order; their Tag decides at paste time whether
                    // each is a symbol or a group.
                    for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
                    {
                        this.m_listSymbolCopied.Add(m_virtualItems[m_listViewSymbol.SelectedIndices[i]]);
                    }
                }
            }
            catch
            {
            }
        }


        private void m_treeViewMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The context menu copies the right-clicked group, never the root.
                this.m_symbolCopyGroup = null;
                this.m_listSymbolCopied.Clear();
                if (m_treeNodeCurSel.Level > 0)
                {
                    this.m_symbolCopyGroup = this.m_treeNodeCurSel.Tag as SymbolGroup;
                }
            }
            catch
            {
            }
        }

        private void m_listViewMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                CopySymbolFromListView();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 从ListView复制符号
        /// </summary>
        private void CopySymbolFromListView()
        {

            try
            {
                // Shared by Ctrl+C and the context menu; clears any copied group first.
                this.m_symbolCopyGroup = null;
                this.m_listSymbolCopied.Clear();
                for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
                {
                    this.m_listSymbolCopied.Add(m_virtualItems[m_listViewSymbol.SelectedIndices[i]]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将符号或者符号组拷贝到指定的符号组中
        /// </summary>
        /// <param name="desTreeNode"></param>
        /// <param name="viewItemArray"></param>
        private void PasteItemFromSymbolCopied(TreeNode desTreeNode, ListViewItem[] viewItemArray)
        {
            try
            {
                ListViewItem selectedItem = null;
                SymbolGroup desTreeNodeGroup = null;
                SymbolGroup srcGroup = null;
                // Pastes each copied item into the node's group: symbol IDs are copied one by one,
                // groups are deep-copied under the node.
                desTreeNodeGroup = desTreeNode.Tag as SymbolGroup;
                for (int i = 0; i < viewItemArray.Length; i++)
                {
                    selectedItem = viewItemArray[i];
                    // A symbol item's Tag is its ID as int; IDs no longer in the library are
                    // skipped by MoveSymbol.
                    if (selectedItem.Tag is int)//如果是符号
                    {
                        MoveSymbol(desTreeNodeGroup, System.Convert.ToInt32(selectedItem.Tag), true);
                    }
                    else if (selectedItem.Tag is SymbolGroup)//如果是符号组
                    {
                        // A copied group item pastes like a copied tree group, with the same
                        // checks against self and descendants.
                        srcGroup = selectedItem.Tag as SymbolGroup;
                        MoveSymbolGroup(desTreeNodeGroup, srcGroup, desTreeNode, true);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将复制的符号组粘贴
        /// </summary>
        /// <param name="desNode"></param>
        /// <param name="srcGroup"></param>
        private void PasteItemFromGroupCopied(TreeNode desNode, SymbolGroup srcGroup)
        {
            try
            {
                // Deep-copies the group under the node and, on success, rebuilds that node's
                // children from the library.
                SymbolGroup desGroup = desNode.Tag as SymbolGroup;
                if (MoveSymbolGroup(desGroup, srcGroup, desNode, true))
                {
                    // Clearing and refilling replaces the nodes MoveSymbolGroup added, so the
                    // node's children match the library's order.
                    desNode.Nodes.Clear();
                    FillSymbolGroup(desGroup, desNode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 给ToolBar上的Edit--Paste菜单项添加click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolBarMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected tree node is the default target.
                TreeNode tmpTreeNode = this.m_treeViewSymbolGroup.SelectedNode;
                bool bFromToolBar = true;
                // When the list has focus and exactly one group item is selected, that group
                // becomes the target, found by searching below the selected node.
                if (m_listViewSymbol.Focused && m_listViewSymbol.SelectedIndices.Count == 1 && m_listViewSymbol.FocusedItem.Tag is SymbolGroup)
                {
                    tmpTreeNode = GetCurrentTreeNodeBySymbolGroup(tmpTreeNode, m_listViewSymbol.FocusedItem.Tag as SymbolGroup);
                    bFromToolBar = false;
                }
                if (this.m_listSymbolCopied.Count > 0)
                {
                    PasteItemFromSymbolCopied(tmpTreeNode, this.m_listSymbolCopied.ToArray());
                }

                if (this.m_symbolCopyGroup != null)
                {
                    PasteItemFromGroupCopied(tmpTreeNode, this.m_symbolCopyGroup);
                }
                // The list is refreshed only when pasting into the selected node, the group it
                // shows.
                if (bFromToolBar)
                {
                    this.m_listViewSymbol.RefreshSymbolList();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 给TreeViewMenu上的Edit--Paste菜单项添加click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Pastes into the right-clicked node rather than the selected one.
                if (this.m_listSymbolCopied.Count > 0)
                {
                    PasteItemFromSymbolCopied(m_treeNodeCurSel, this.m_listSymbolCopied.ToArray());
                }
                if (this.m_symbolCopyGroup != null)
                {
                    PasteItemFromGroupCopied(m_treeNodeCurSel, this.m_symbolCopyGroup);
                }
                // Refreshes the list only when that node is also the one shown in the list.
                if (m_treeNodeCurSel.Equals(this.m_treeViewSymbolGroup.SelectedNode))
                {
                    this.m_listViewSymbol.RefreshSymbolList();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据符号组查找当前符号所在的节点
        /// </summary>
        /// <param name="symbolGroup"></param>
        /// <returns></returns>
        private TreeNode GetCurrentTreeNodeBySymbolGroup(TreeNode parentNode, SymbolGroup symbolGroup)
        {
            TreeNode destTreeNode = null;
            try
            {
                // Depth-first search of the descendants of parentNode, excluding parentNode
                // itself; null when no node is tagged with the group.
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    if (symbolGroup.Equals(parentNode.Nodes[i].Tag as SymbolGroup))
                    {
                        destTreeNode = parentNode.Nodes[i];
                        break;
                    }
                    else
                    {
                        destTreeNode = GetCurrentTreeNodeBySymbolGroup(parentNode.Nodes[i], symbolGroup);
                        if (destTreeNode != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return destTreeNode;
        }

        private void PasteSymbolToListView()
        {
            try
            {
                // Pastes into the group shown in the list. Copied symbols are pasted when present,
                // otherwise a copied group; the list is refreshed either way.
                TreeNode tmpTreeNode = this.m_treeViewSymbolGroup.SelectedNode;
                if (m_listSymbolCopied.Count > 0)
                {
                    PasteItemFromSymbolCopied(tmpTreeNode, this.m_listSymbolCopied.ToArray());
                }
                else if (this.m_symbolCopyGroup != null)
                {
                    PasteItemFromGroupCopied(tmpTreeNode, this.m_symbolCopyGroup);
                }
                this.m_listViewSymbol.RefreshSymbolList();
            }
            catch
            {
            }
        }

        private void m_listViewMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                PasteSymbolToListView();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当点击ToolBar--Edit菜单中NewGroup时的响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolBarMenuItemNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // From the toolbar a group is created under the command target only when the tree
                // has focus; otherwise null is passed and no group is created.
                TreeNode newToolBarNode = null;
                if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    newToolBarNode = m_treeNodeCurSel;
                }
                CreateSymbolGroupAction(newToolBarNode);
            }
            catch
            {
            }
        }

        private void m_treeViewMenuItemNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The context menu always creates under the right-clicked node.
                CreateSymbolGroupAction(m_treeNodeCurSel);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 添加一个新组Action
        /// </summary>
        /// <param name="currentNode"></param>
        private void CreateSymbolGroupAction(TreeNode currentNode)
        {
            try
            {
                // Creates a child with the first free name prefix+n, adds its node, selects it and
                // starts editing its label.
                SymbolGroup selectedGroup = currentNode.Tag as SymbolGroup;
                SymbolGroups tmpChildGroups = selectedGroup.ChildGroups;
                int tmpIndex = 0;
                // Tries n = 0 first; if prefix+"0" and prefix+"1" are taken, the loop in
                // GetValidSymbolGroupname settles on prefix+"2".
                string groupname = CoreResources.String_ChildSymbolGroup + tmpIndex.ToString();
                GetValidSymbolGroupname(selectedGroup, ref groupname, tmpIndex);
                if (!tmpChildGroups.Contains(groupname))
                {
                    SymbolGroup symbolGroup = tmpChildGroups.Create(groupname);
                    TreeNode childNode = currentNode.Nodes.Add(symbolGroup.Name);
                    childNode.Tag = symbolGroup;
                    childNode.ContextMenuStrip = m_menuStripGroupItem;
                    childNode.ImageIndex = currentNode.ImageIndex;
                    m_treeViewSymbolGroup.LabelEdit = true;
                    // Selecting the new node raises AfterSelect, which sets m_treeNodeCurSel to
                    // it; that is why the next line edits the new node.
                    m_treeViewSymbolGroup.SelectedNode = childNode;
                    // The label edit is finished in AfterLabelEdit, which checks the name against
                    // siblings.
                    m_treeNodeCurSel.BeginEdit();
                    SetWorkspaceModifyStatus();
                }
            }
            catch
            {
            }
        }

        private void GetValidSymbolGroupname(SymbolGroup symbolGroup, ref string strName, int index)
        {
            try
            {
                // Raises the number until the parent has no child with that name. The source name
                // is replaced, not suffixed, once a clash is found.
                SymbolGroups symbolGroups = symbolGroup.ChildGroups;
                while (symbolGroups.Contains(strName))
                {
                    index++;
                    strName = CoreResources.String_ChildSymbolGroup + index.ToString();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取当前所选的SymbolMarker
        /// </summary>
        /// <returns></returns>
        public Symbol GetSymbol()
        {
            Symbol symbol = null;
            try
            {
                // Finds the current ID's position in the group the preview shows; an ID outside
                // that group makes the lookup throw, and the result is null.
                int id = m_panelPreview.SymbolGroup.IndexOf(this.SymboID);
                symbol = m_panelPreview.SymbolGroup[id];
            }
            catch
            {
            }
            return symbol;
        }

        private void m_toolBarMenuItemRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string strWarningHead = ControlsResources.String_RemoveAction_Warning;
                string strCaption = ControlsResources.String_RemoveSymbolGroup;
                // With the tree focused the selected group is removed after confirmation; with the
                // list focused the selected items are removed.
                if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    strWarningHead += string.Format(CoreResources.String_RemoveGroup_Confirm, m_treeViewSymbolGroup.SelectedNode.Text);

                    if (MessageBox.Show(strWarningHead, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        SymbolGroup curSymbolGroup = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                        RemoveCurrentChildSymbolGroup(curSymbolGroup, m_treeViewSymbolGroup.SelectedNode);
                    }
                }
                else if (m_listViewSymbol.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    // Same confirmation and removal as the list's Delete key.
                    RemoveSymbolOrGroupItem();
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// 删除符号组
        /// </summary>
        /// <param name="symbolGroup">要删除的符号组</param>
        private bool RemoveSymbolGroup(SymbolGroup symbolGroup)
        {
            bool bSuccessRemove = false;
            try
            {
                // The name is read first because the group is removed by name from its parent at
                // the end.
                string symbolGroupName = symbolGroup.Name;
                SymbolGroups tmpSymbolGroups = symbolGroup.ChildGroups;
                // Post-order: child groups are emptied and removed before this group.
                for (int i = tmpSymbolGroups.Count - 1; i >= 0; i--)
                {
                    RemoveSymbolGroup(tmpSymbolGroups[i]);
                }
                // Symbols are removed from the library from last to first, so removal does not
                // shift the indices still to visit.
                for (int i = symbolGroup.Count - 1; i >= 0; i--)
                {
                    this.SymbolLibrary.Remove(symbolGroup[i].ID);
                }
                // The result reflects only the final removal from the parent; failures in
                // subgroups are not reported.
                bSuccessRemove = symbolGroup.Parent.ChildGroups.Remove(symbolGroupName);
                SetWorkspaceModifyStatus();
            }
            catch
            {
            }
            return bSuccessRemove;
        }
        /// <summary>
        /// 删除当前符号组
        /// </summary>
        /// <param name="symbolGroup">要删除的符号组</param>
        /// <param name="curNode">要删除的的符号组所在的节点</param>
        private void RemoveCurrentChildSymbolGroup(SymbolGroup symbolGroup, TreeNode curNode)
        {
            try
            {

                // The node is removed only when the library group was removed, so the tree stays
                // in step with the library.
                if (RemoveSymbolGroup(symbolGroup))
                {
                    // Removal through the collection detaches the node from whichever parent holds
                    // it, not only from the top level.
                    this.m_treeViewSymbolGroup.Nodes.Remove(curNode);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 删除当前节点
        /// </summary>
        private void RemoveSymbolOrGroupItem()
        {
            try
            {
                // Builds one message naming a single symbol, or a count for other selection sizes,
                // and removes every selected item after confirmation.
                int tmpItemCount = m_listViewSymbol.SelectedIndices.Count;

                string strSymbolName = ControlsResources.String_RemoveAction_Warning;
                // With 3 items selected the second branch shows the multi-symbol message with 3.
                if (tmpItemCount == 1)
                {
                    strSymbolName += string.Format(CoreResources.String_RemoveSymbol_Confirm, m_virtualItems[m_listViewSymbol.SelectedIndices[0]].Text);
                }
                else
                {
                    // Also covers a selection of 0, which then removes nothing.
                    strSymbolName += "\r\n" + string.Format(CoreResources.String_RemoveMultiSymbol_Confirm, tmpItemCount);
                }
                if (MessageBox.Show(strSymbolName, ControlsResources.String_Tips_RemoveConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // Reverse order keeps the selected indices valid while items are removed from
                    // the shared list.
                    for (int i = tmpItemCount - 1; i >= 0; i--)
                    {
                        this.SymbolLibrary.Remove(System.Convert.ToInt32(this.m_virtualItems[this.m_listViewSymbol.SelectedIndices[i]].Tag));
                        SetWorkspaceModifyStatus();
                        // The item leaves the list and the virtual size drops by one, keeping both
                        // counts equal.
                        this.m_virtualItems.Remove(this.m_virtualItems[this.m_listViewSymbol.SelectedIndices[i]]);
                        this.m_listViewSymbol.VirtualListSize--;
                    }
                }
            }
            catch
            {
            }
        }

        private void m_treeViewMenuItemRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string strWarningHead = ControlsResources.String_RemoveAction_Warning;
                string strCaption = ControlsResources.String_RemoveSymbolGroup;

                // Removes the right-clicked group, after confirmation, only while the tree has
                // focus.
                if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    strWarningHead += string.Format(CoreResources.String_RemoveGroup_Confirm, m_treeNodeCurSel.Text);

                    if (MessageBox.Show(strWarningHead, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        SymbolGroup curSymbolGroup = m_treeNodeCurSel.Tag as SymbolGroup;
                        RemoveCurrentChildSymbolGroup(curSymbolGroup, m_treeNodeCurSel);
                    }
                }
            }
            catch
            {
            }
        }

        private void m_listViewMenuItemRemove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveSymbolOrGroupItem();
            }
            catch
            {
            }
        }


        /// <summary>
        /// ListView/TreeView 标注编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolBarMenuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Tree focused: edit the selected node. List focused: edit the first selected item
                // whose ID is in the library, the only ones AfterLabelEdit accepts.
                if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    m_treeViewSymbolGroup.SelectedNode.TreeView.LabelEdit = true;
                    m_treeViewSymbolGroup.SelectedNode.BeginEdit();
                }
                else if (m_listViewSymbol.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    this.m_listViewSymbol.LabelEdit = true;
                    ListViewItem selectedItem = null;
                    // Stops at the first editable item; a list can edit one label at a time.
                    for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
                    {
                        selectedItem = m_virtualItems[m_listViewSymbol.SelectedIndices[i]];
                        Symbol symbol = SymbolLibrary.FindSymbol((int)selectedItem.Tag);
                        if (symbol != null)
                        {
                            selectedItem.BeginEdit();
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// TreeView 标注编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewMenuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Edits the right-clicked node; the result goes through the tree's AfterLabelEdit
                // checks.
                if (m_treeNodeCurSel != null)
                {
                    m_treeNodeCurSel.TreeView.LabelEdit = true;
                    m_treeNodeCurSel.BeginEdit();
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// ListView  标注编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listViewMenuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Edits the focused item, not necessarily the first selected one.
                m_listViewSymbol.LabelEdit = true;
                m_listViewSymbol.FocusedItem.BeginEdit();
            }
            catch
            {
            }
        }
        #endregion

        #region 历史记录处理函数（包括前进、后退、历史记录按钮处理函数以及其它函数）

        //根据Key来激活或不激活前进、后退按钮
        private void SetBackOrForwardButtonStatus()
        {
            // Forward is off at the last entry and Back is off at index 0. With 3 entries and key
            // 1 both are on; with key 2 only Back is on.
            try
            {
                //设置前进按钮状态
                if (m_nHistoryKey == m_toolBarButtonHistory.DropDownItems.Count - 1)
                {
                    this.m_viewForwardButton.Enabled = false;
                }
                else
                {
                    this.m_viewForwardButton.Enabled = true;
                }

                //设置后退按纽状态
                if (m_nHistoryKey == 0)
                {
                    this.m_viewBackButton.Enabled = false;
                }
                else
                {
                    this.m_viewBackButton.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设置历史节点
        /// </summary>
        /// <param name="treeNode"></param>
        private void SetTreeNodeHistory(TreeNode treeNode)
        {
            try
            {
                ToolStripMenuItem MenuItem = null;

                // Unchecks the entry that was current before adding the new one.
                if (m_toolBarButtonHistory.DropDownItems.Count != 0)
                {
                    MenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    MenuItem.Checked = false;
                }

                // The node was already appended to m_listTreeNodeHistory by AfterSelect, so Count
                // minus 1 is the index the new menu item will get.
                m_nHistoryKey = m_listTreeNodeHistory.Count - 1;
                MenuItem = new ToolStripMenuItem();
                MenuItem.Text = treeNode.FullPath;
                MenuItem.Checked = true;

                // The drop-down item is appended at the same index as the node, keeping the two
                // collections in parallel.
                this.m_toolBarButtonHistory.DropDownItems.Add(MenuItem);
                //根据Key来激活或不激活前进、后退按钮
                SetBackOrForwardButtonStatus();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 刷新历史列表名称
        /// </summary>
        private void RefreshHistoryListName()
        {
            // Rewrites each entry's text from its node's current full path, skipping nodes no
            // longer in the tree, which keep their old text.
            for (int i = 0; i < m_listTreeNodeHistory.Count; i++)
            {
                if (m_listTreeNodeHistory[i].TreeView != null)
                {
                    m_toolBarButtonHistory.DropDownItems[i].Text = m_listTreeNodeHistory[i].FullPath;
                }
            }
        }

        /// <summary>
        /// 后退名称空间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_viewBackButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps AfterSelect from adding a history entry while stepping back.
                m_bRebuildHistoryItems = false;
                // The Back button is disabled at key 0, so key minus 1 is a valid index here. A
                // node whose TreeView is null has been removed from the tree.
                if (m_listTreeNodeHistory[m_nHistoryKey - 1].TreeView != null)
                {
                    m_treeViewSymbolGroup.SelectedNode = m_listTreeNodeHistory[m_nHistoryKey - 1];

                    ToolStripMenuItem MenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    MenuItem.Checked = false;
                    MenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey - 1] as ToolStripMenuItem;
                    MenuItem.Checked = true;

                    m_nHistoryKey = m_nHistoryKey - 1;
                    SetBackOrForwardButtonStatus();
                }
                else
                {
                    // A removed group cannot be shown; the key stays where it was and the recorded
                    // path is reported.
                    string strCaption = ControlsResources.String_MessageBox_Title_LocationError;
                    string strMsg = string.Format(ControlsResources.String_MessageBox_Msg_IsDeleted, m_toolBarButtonHistory.DropDownItems[m_nHistoryKey - 1].Text);
                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Restores normal history recording for later selections.
                m_bRebuildHistoryItems = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 向前切换节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_viewForwardButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of Back: Forward is disabled at the last entry, so key plus 1 is valid.
                m_bRebuildHistoryItems = false;
                if (m_listTreeNodeHistory[m_nHistoryKey + 1].TreeView != null)
                {
                    m_treeViewSymbolGroup.SelectedNode = m_listTreeNodeHistory[m_nHistoryKey + 1];

                    ToolStripMenuItem MenuItem = this.m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    MenuItem.Checked = false;
                    MenuItem = this.m_toolBarButtonHistory.DropDownItems[m_nHistoryKey + 1] as ToolStripMenuItem;
                    MenuItem.Checked = true;

                    this.m_nHistoryKey = this.m_nHistoryKey + 1;
                    SetBackOrForwardButtonStatus();
                }
                else
                {
                    string strCaption = ControlsResources.String_MessageBox_Title_LocationError;
                    string strMsg = string.Format(ControlsResources.String_MessageBox_Msg_IsDeleted, m_toolBarButtonHistory.DropDownItems[m_nHistoryKey + 1].Text);
                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                m_bRebuildHistoryItems = true;
            }
            catch
            {
            }
        }

        private void m_toolStripSplitButtonHistory_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Locates the clicked item's index, which is also the index of its node, then
                // navigates there without recording a new entry.
                int nTotal = this.m_toolBarButtonHistory.DropDownItems.Count;
                int nOldKey = m_nHistoryKey;
                //定位Key
                for (int i = 0; i < nTotal; i++)
                {
                    if (m_toolBarButtonHistory.DropDownItems[i].Equals(e.ClickedItem))
                    {
                        m_nHistoryKey = i;
                        break;
                    }
                }
                // Set only after locating the key, and reset at the end, so selection changes made
                // here do not append history.
                m_bRebuildHistoryItems = false;
                //切换节点.
                if (this.m_listTreeNodeHistory[m_nHistoryKey].TreeView != null)
                {
                    this.m_treeViewSymbolGroup.SelectedNode = m_listTreeNodeHistory[m_nHistoryKey];
                    ToolStripMenuItem MenuItem = null;
                    for (int i = 0; i < nTotal; i++)
                    {
                        MenuItem = this.m_toolBarButtonHistory.DropDownItems[i] as ToolStripMenuItem;
                        MenuItem.Checked = false;
                    }

                    MenuItem = this.m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    MenuItem.Checked = true;

                    //设置Forward、Back按钮的状态
                    SetBackOrForwardButtonStatus();
                }
                else
                {
                    // The drop-down is closed first so the error box is not covered.
                    this.m_toolBarButtonHistory.HideDropDown();
                    string strCaption = ControlsResources.String_MessageBox_Title_LocationError;
                    string strMsg = string.Format(ControlsResources.String_MessageBox_Msg_IsDeleted, m_toolBarButtonHistory.DropDownItems[m_nHistoryKey].Text);
                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                     // On failure the key returns to the entry that was current, so Back and
                     // Forward stay correct.
                     m_nHistoryKey = nOldKey;
                }

                m_bRebuildHistoryItems = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通过路径字符串来在树中查找相应节点
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private TreeNode GetTreeNodeByPathName(TreeNode StartNode, string strPath)
        {
            TreeNode DestSchemaTempNode = null;
            try
            {
                // Exact, case-sensitive match on FullPath, which joins node texts with the tree's
                // path separator, such as "Root\\A\\B"; a depth-first search returns the first
                // match or null.
                if (StartNode.FullPath.Equals(strPath))
                {
                    DestSchemaTempNode = StartNode;
                }
                else
                {
                    for (int i = 0; i < StartNode.Nodes.Count; i++)
                    {
                        DestSchemaTempNode = GetTreeNodeByPathName(StartNode.Nodes[i], strPath);
                        if (DestSchemaTempNode != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return DestSchemaTempNode;
        }
        #endregion

        #region 按钮状态

        private void m_textBoxSymbolPath_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter searches from the root for a node with the typed path and selects it,
                // which goes through AfterSelect; unknown paths are ignored.
                if (e.KeyCode == Keys.Enter)
                {
                    TreeNode pathNode = GetTreeNodeByPathName(this.m_treeViewSymbolGroup.Nodes[0], this.m_textBoxSymbolPath.Text);
                    if (pathNode != null)
                    {
                        this.m_treeViewSymbolGroup.SelectedNode = pathNode;
                    }
                }
            }
            catch
            {
            }
        }

        private void m_textBoxSymbolSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Filters the shown group as the user types; the same text is reapplied whenever
                // another group is selected or the view changes.
                this.m_listViewSymbol.Filter = m_textBoxSymbolSearch.Text;
            }
            catch
            {
            }
        }

        private void UpdateButtonState()
        {
            try
            {
                // Exactly one of the four view buttons and their context-menu twins ends up
                // checked, matching the list's View.
                View tmpView = m_listViewSymbol.View;
                m_smallIconButton.Checked = (tmpView == View.SmallIcon);
                m_largeIconButton.Checked = (tmpView == View.LargeIcon);
                m_listIconButton.Checked = (tmpView == View.List);
                m_detailIconButton.Checked = (tmpView == View.Details);

                m_listViewMenuItemSmallIcon.Checked = m_smallIconButton.Checked;
                m_listViewMenuItemLargeIcon.Checked = m_largeIconButton.Checked;
                m_listViewMenuItemListIcon.Checked = m_listIconButton.Checked;
                m_listViewMenuItemDetailIcon.Checked = m_detailIconButton.Checked;
            }
            catch
            {
            }
        }
        #region 转换外观
        /// <summary>
        /// 转换到SmallIconsView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_smallIconButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only on a real change: switch the view, re-fill with the current filter,
                // then sync the buttons.
                if (m_listViewSymbol.View != View.SmallIcon)
                {
                    this.m_listViewSymbol.ChangeViewType(View.SmallIcon);
                    // The list is re-filled after the view change so items are built for the new
                    // view.
                    RefreshSymbolListPanel(this.m_textBoxSymbolSearch.Text);
                    UpdateButtonState();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 转为 大图标视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_largeIconButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_listViewSymbol.View != View.LargeIcon)
                {
                    this.m_listViewSymbol.ChangeViewType(View.LargeIcon);
                    RefreshSymbolListPanel(this.m_textBoxSymbolSearch.Text);
                    UpdateButtonState();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 转为List视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listIconButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_listViewSymbol.View != View.List)
                {
                    this.m_listViewSymbol.ChangeViewType(View.List);
                    RefreshSymbolListPanel(this.m_textBoxSymbolSearch.Text);
                    UpdateButtonState();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 转换为详细视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_detailIconButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_listViewSymbol.View != View.Details)
                {
                    this.m_listViewSymbol.ChangeViewType(View.Details);
                    RefreshSymbolListPanel(this.m_textBoxSymbolSearch.Text);
                    UpdateButtonState();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 转换布局
        /// <summary>
        /// 点击此按钮则显示所有的控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_layoutButtonAllWnd_Click(object sender, EventArgs e)
        {
            try
            {
                // Each layout button combines the two show/hide helpers and checks only itself
                // among the four layout buttons.
                ShowGroupPanel(true);
                ShowParmPanel(true);
                m_layoutButtonAllWnd.Checked = true;
                m_layoutButtonHideBottom.Checked = false;
                m_layoutButtonHideLeft.Checked = false;
                m_layoutButtonOnlyListView.Checked = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设置隐藏设置面板的布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_layoutButtonHideBottom_Click(object sender, EventArgs e)
        {
            try
            {
                ShowGroupPanel(true);
                ShowParmPanel(false);
                m_layoutButtonAllWnd.Checked = false;
                m_layoutButtonHideBottom.Checked = true;
                m_layoutButtonHideLeft.Checked = false;
                m_layoutButtonOnlyListView.Checked = false;
            }
            catch
            {
            }
        }

        private void m_layoutButtonHideLeft_Click(object sender, EventArgs e)
        {
            try
            {
                ShowGroupPanel(false);
                ShowParmPanel(true);
                m_layoutButtonAllWnd.Checked = false;
                m_layoutButtonHideBottom.Checked = false;
                m_layoutButtonHideLeft.Checked = true;
                m_layoutButtonOnlyListView.Checked = false;
            }
            catch
            {
            }
        }

        private void m_layoutButtonOnlyListView_Click(object sender, EventArgs e)
        {
            try
            {
                // List-only layout hides both the group tree and the bottom row.
                this.ShowGroupPanel(false);
                this.ShowParmPanel(false);
                m_layoutButtonAllWnd.Checked = false;
                m_layoutButtonHideBottom.Checked = false;
                m_layoutButtonHideLeft.Checked = false;
                m_layoutButtonOnlyListView.Checked = true;

                // Forces a repaint after the list's size and position have changed.
                m_listViewSymbol.Invalidate();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 显示左边的板塔树
        /// </summary>
        /// <param name="bShow"></param>
        private void ShowGroupPanel(bool bShow)
        {
            try
            {
                // Only acts on a change. Hiding gives the tree's width plus the 5 px gap to the
                // list and moves the list to the tree's place: 561 + 189 + 5 = 755 px.
                if (m_panelTreeView.Visible != bShow)
                {
                    Size listViewSize = m_panelListView.Size;
                    if (m_panelTreeView.Visible)
                    {
                        m_panelTreeView.Hide();

                        // The list takes the tree's left edge so no empty strip is left.
                        listViewSize.Width = listViewSize.Width + m_panelTreeView.Size.Width + 5;
                        m_panelListView.Size = listViewSize;
                        m_panelListView.Location = m_panelTreeView.Location;
                    }
                    else
                    {
                        m_panelTreeView.Show();

                        // Showing reverses the change: the list narrows by the same amount and
                        // starts 5 px right of the tree.
                        listViewSize.Width = listViewSize.Width - m_panelTreeView.Size.Width - 5;
                        m_panelListView.Size = listViewSize;

                        Point tmpPoint = m_panelTreeView.Location;
                        tmpPoint.X = tmpPoint.X + m_panelTreeView.Size.Width + 5;
                        m_panelListView.Location = tmpPoint;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 显示底部设置面板
        /// </summary>
        /// <param name="bShow"></param>
        private void ShowParmPanel(bool bShow)
        {
            try
            {
                // Uses the preview's visibility as the state; hiding gives the settings panel
                // height plus 5 px to the tree and list, showing takes it back.
                if (this.m_panelPreview.Visible != bShow)
                {
                    if (m_panelPreview.Visible)
                    {
                        this.m_panelPreview.Hide();
                        this.m_preViewGroupBox.Hide();
                        this.m_panelSetting.Hide();

                        Size panelTreeViewSize = this.m_panelTreeView.Size;
                        Size panelListViewSize = this.m_panelListView.Size;
                        // 278 + 127 + 5 = 410 px for the tree; the list gets the same height so
                        // both stay aligned.
                        panelTreeViewSize.Height = panelTreeViewSize.Height + m_panelSetting.Size.Height + 5;
                        panelListViewSize.Height = panelTreeViewSize.Height;
                        m_panelTreeView.Size = panelTreeViewSize;
                        m_panelListView.Size = panelListViewSize;
                    }
                    else
                    {
                        this.m_panelPreview.Show();
                        this.m_preViewGroupBox.Show();
                        this.m_panelSetting.Show();
                        Size panelTreeViewSize = m_panelTreeView.Size;
                        Size panelListViewSize = m_panelListView.Size;
                        // The reverse: the tree shrinks by the same 132 px and the list is set to
                        // match it.
                        panelTreeViewSize.Height = panelTreeViewSize.Height - m_panelSetting.Size.Height - 5;
                        panelListViewSize.Height = panelTreeViewSize.Height;
                        m_panelTreeView.Size = panelTreeViewSize;
                        this.m_panelListView.Size = panelListViewSize;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        private void PreviewPanel_OnPainted(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws on a new Graphics for the preview panel. A symbol found by the current ID
                // draws itself with the working style; otherwise the built-in previews are drawn.
                Graphics graphic = this.m_panelPreview.CreateGraphics();
                Point2Ds point2Ds = this.PreViewPictureSize();
                Symbol symbol = SymbolLibrary.FindSymbol(m_curSelSymbolID);
                if (symbol != null)
                {
                    // The outline is drawn after the symbol so it stays on top.
                    symbol.Draw(graphic, point2Ds, this.m_symbolGeoStyle);
                    this.DrawRegionBoundLine(graphic);
                }
                else
                {
                    // A fill ID not in the library with a gradient set is drawn using the root
                    // group's first symbol, which carries the gradient from the style.
                    if (SymbolLibrary is SymbolFillLibrary && this.m_symbolGeoStyle.FillGradientMode != FillGradientMode.None)
                    {
                        symbol = SymbolLibrary.RootGroup[0];
                        symbol.Draw(graphic, point2Ds, this.m_symbolGeoStyle);
                        this.DrawRegionBoundLine(graphic);
                    }
                    // Line and fill IDs not in the library use the built-in dash or hatch
                    // previews.
                    if (SymbolLibrary is SymbolLineLibrary)
                    {
                        DrawPreViewLineSymbol();
                    }
                    if (SymbolLibrary is SymbolFillLibrary)
                    {
                        DrawPreViewFillSymbol();
                    }
                }
                graphic.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 在预览窗口中绘制LineSymbol预览
        /// </summary>
        void DrawPreViewLineSymbol()
        {
            try
            {
                // Draws the built-in line previews in millimetre page units so the style's line
                // width, already in millimetres, is used as is.
                Graphics graphic = this.m_panelPreview.CreateGraphics();
                graphic.PageUnit = GraphicsUnit.Millimeter;
                // The 109 by 175 px panel at 96 DPI gives 29 and 46 mm, minus 1 each: 28 by 45, so
                // the line runs at height 14 from x 0 to 46.
                int iHeight = System.Convert.ToInt32(this.m_panelPreview.Height / graphic.DpiY * 25.4) - 1;
                int iWidth = System.Convert.ToInt32(this.m_panelPreview.Width / graphic.DpiX * 25.4) - 1;
                Pen linePen = new Pen(this.m_symbolGeoStyle.LineColor);
                // LineWidth is already in millimetres, the page unit, and is used directly.
                linePen.Width = (float)(this.m_symbolGeoStyle.LineWidth);
                // The dash style comes from the six-entry table by the current ID.
                linePen.DashStyle = m_systemLineType[m_curSelSymbolID];
                // IDs 0 to 4 draw Solid through DashDotDot; ID 5, Custom, draws nothing here.
                if (m_curSelSymbolID < 5)
                {
                    graphic.DrawLine(linePen, new Point(0, iHeight / 2), new Point(iWidth + 1, iHeight / 2));
                }
                graphic.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在预览窗口中绘制面状填充符号预览
        /// </summary>
        void DrawPreViewFillSymbol()
        {
            try
            {
                Graphics graphic = this.m_panelPreview.CreateGraphics();
                graphic.PageUnit = GraphicsUnit.Millimeter;
                int iHeight = System.Convert.ToInt32(m_panelPreview.Height / graphic.DpiY * 25.4) - 3;
                int iWidth = System.Convert.ToInt32(m_panelPreview.Width / graphic.DpiX * 25.4) - 3;
                Brush areaBrush = null;

                // Integer arithmetic: an opaque rate of 50 gives 255 × 50 / 100 = 127, and 100
                // gives 255.
                int alpha = 255 * this.m_symbolGeoStyle.FillOpaqueRate / 100;
                Color fillForeColor = Color.FromArgb(alpha, this.m_symbolGeoStyle.FillForeColor);
                // ID 0 fills with the solid foreground colour at full opacity; ID 1 fills nothing,
                // so only the outline is drawn.
                if (m_curSelSymbolID == 0)
                {
                    areaBrush = new SolidBrush(this.m_symbolGeoStyle.FillForeColor);
                    graphic.FillRectangle(areaBrush, 1, 1, iWidth, iHeight);
                }
                else if (m_curSelSymbolID != 1)
                {
                    // A transparent background turns the hatch gaps fully clear by reusing alpha
                    // as 0.
                    if (!this.m_symbolGeoStyle.FillBackOpaque)
                    {
                        alpha = 0;
                    }
                    Color fillBackColor = Color.FromArgb(alpha, this.m_symbolGeoStyle.FillBackColor);
                    // IDs 2 and up use a hatch at index ID minus 2, the foreground with the
                    // opacity applied and the background as just chosen.
                    areaBrush = new HatchBrush(m_systemRegionType[m_curSelSymbolID - 2], fillForeColor, fillBackColor);
                    graphic.FillRectangle(areaBrush, 1, 1, iWidth, iHeight);
                }
                // The outline is drawn after the fill so it stays visible.
                DrawRegionBoundLine(graphic);
                graphic.Dispose();
            }
            catch
            {
            }
        }

        Point2Ds PreViewPictureSize()
        {
            Point2Ds point2Ds = null;
            try
            {
                if (SymbolLibrary is SymbolMarkerLibrary)
                {
                    point2Ds = new Point2Ds(new Point2D[] { new Point2D(m_panelPreview.Width / 2, m_panelPreview.Height / 2) });
                }
                if (SymbolLibrary is SymbolLineLibrary)
                {
                    // On the 109 px panel, 109 / 2 is 54 in integer division, so the line lies at
                    // y 51 from x 1 to the panel width.
                    point2Ds = new Point2Ds(new Point2D[] { new Point2D(1, m_panelPreview.Height / 2 - 3), new Point2D(m_panelPreview.Width, m_panelPreview.Height / 2 - 3) });
                }
                if (SymbolLibrary is SymbolFillLibrary)
                {
                    // The ring is inset 3 px from the top-left and 4 px from the bottom-right and
                    // closes on its first point.
                    point2Ds = new Point2Ds(new Point2D[] { new Point2D(3, 3), new Point2D(m_panelPreview.Width - 4, 3), new Point2D(m_panelPreview.Width - 4, m_panelPreview.Height - 4), new Point2D(3, m_panelPreview.Height - 4), new Point2D(3, 3) });
                }
            }
            catch
            {
            }
            return point2Ds;
        }

        /// <summary>
        ///将预览的范围画个框框围观
        /// </summary>
        /// <param name="graphic"></param>
        void DrawRegionBoundLine(Graphics graphic)
        {
            try
            {
                // The millimetre size comes from the DPI before the page unit is changed: 29 - 3 =
                // 26 by 46 - 3 = 43 on the 109 by 175 px panel.
                int iHeight = System.Convert.ToInt32(m_panelPreview.Height / graphic.DpiY * 25.4) - 3;
                int iWidth = System.Convert.ToInt32(m_panelPreview.Width / graphic.DpiX * 25.4) - 3;
                // Only line IDs 1 to 4 draw an outline, using dash entry ID minus 1: 1 Solid, 2
                // Dash, 3 Dot, 4 DashDot.
                if ((m_symbolGeoStyle.LineSymbolID < 5) && (m_symbolGeoStyle.LineSymbolID > 0))
                {
                    graphic.PageUnit = GraphicsUnit.Millimeter;
                    Pen linePen = new Pen(this.m_symbolGeoStyle.LineColor);
                    linePen.Width = (float)(this.m_symbolGeoStyle.LineWidth);
                    linePen.DashStyle = m_systemLineType[m_symbolGeoStyle.LineSymbolID - 1];
                    graphic.DrawRectangle(linePen, 1, 1, iWidth, iHeight);
                }
            }
            catch
            {
            }
        }
        #region 设置当前是什么库，以及其它设置
        private void m_toolBarFileDropDownButton_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty tree (after closing the library) there is nothing to close or
                // export.
                if (m_treeViewSymbolGroup.Nodes.Count == 0)
                {
                    this.m_toolBarMenuItemCloseLibFile.Enabled = false;
                    m_toolBarMenuItemExportLibFile.Enabled = false;
                }
                else
                {
                    this.m_toolBarMenuItemCloseLibFile.Enabled = true;
                    this.m_toolBarMenuItemExportLibFile.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据当前的节点状态，设置相应菜单项的效果
        /// </summary>
        private void SetTreeViewRelateMenuStatus()
        {
            try
            {
                // The root can get new groups and be renamed, but not copied or removed; any child
                // group allows all four.
                SymbolGroup tmpSG = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                if (tmpSG == SymbolLibrary.RootGroup)
                {
                    this.m_toolBarMenuItemNewGroup.Enabled = true;
                    this.m_toolBarMenuItemRename.Enabled = true;
                    this.m_toolBarMenuItemCopy.Enabled = false;
                    this.m_toolBarMenuItemRemove.Enabled = false;
                }
                else
                {
                    this.m_toolBarMenuItemCopy.Enabled = true;
                    this.m_toolBarMenuItemRemove.Enabled = true;
                    this.m_toolBarMenuItemRename.Enabled = true;
                    this.m_toolBarMenuItemNewGroup.Enabled = true;
                }

                // Paste depends only on whether either clipboard kind holds something.
                if (this.m_listSymbolCopied.Count == 0 && this.m_symbolCopyGroup == null)
                {
                    this.m_toolBarMenuItemPaste.Enabled = false;
                }
                else
                {
                    this.m_toolBarMenuItemPaste.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据ListView当前选择的不同的选项的不同，设置相关菜单项的有效性
        /// </summary>
        private void SetListViewRelateMenuStatus()
        {
            try
            {
                // With no selection nothing in the list can be copied, removed, renamed or
                // grouped.
                if (this.m_listViewSymbol.SelectedIndices.Count == 0)
                {
                    this.m_toolBarMenuItemCopy.Enabled = false;
                    this.m_toolBarMenuItemNewGroup.Enabled = false;
                    this.m_toolBarMenuItemRemove.Enabled = false;
                    this.m_toolBarMenuItemRename.Enabled = false;
                }
                else if (m_virtualItems[m_listViewSymbol.SelectedIndices[0]].Tag is int)
                {
                    // The first selected item decides the case; for symbols, new group is off and
                    // the rest follows the system-symbol test.
                    this.m_toolBarMenuItemNewGroup.Enabled = false;
                    if (AllSelectItemsAreSystemSymbol(m_listViewSymbol.SelectedIndices))
                    {
                        this.m_toolBarMenuItemCopy.Enabled = false;
                        this.m_toolBarMenuItemRemove.Enabled = false;
                        this.m_toolBarMenuItemRename.Enabled = false;
                    }
                    else
                    {
                        this.m_toolBarMenuItemCopy.Enabled = true;
                        this.m_toolBarMenuItemRemove.Enabled = true;
                        this.m_toolBarMenuItemRename.Enabled = true;
                    }
                }
                if (this.m_listSymbolCopied.Count == 0 && this.m_symbolCopyGroup == null)
                {
                    this.m_toolBarMenuItemPaste.Enabled = false;
                }
                else
                {
                    this.m_toolBarMenuItemPaste.Enabled = true;
                }
            }
            catch
            {
            }
        }

        private void m_toolBarEditDropDownButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu state follows whichever pane has focus. With neither focused, the tree
                // is focused and its rules apply.
                if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    SetTreeViewRelateMenuStatus();
                }
                else if (m_listViewSymbol.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    SetListViewRelateMenuStatus();
                }
                else
                {
                    // Focus must move before the status update, because the Edit commands later
                    // check which pane is focused.
                    this.m_treeViewSymbolGroup.Focus();
                    SetTreeViewRelateMenuStatus();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 导出被选中的符号库内容到指定符号库
        private void m_listViewMenuItemExportSymbol_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh resources object supplies an empty library of the shown kind to export
                // the selection into.
                SuperMap.Data.Resources dstResource = new SuperMap.Data.Resources();
                if (SymbolLibrary is SymbolMarkerLibrary)
                {
                    ExportSelectSymbolAsLibrary(dstResource.MarkerLibrary);
                }
                else if (SymbolLibrary is SymbolLineLibrary)
                {
                    ExportSelectSymbolAsLibrary(dstResource.LineLibrary);
                }
                else if (SymbolLibrary is SymbolFillLibrary)
                {
                    ExportSelectSymbolAsLibrary(dstResource.FillLibrary);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 输出所选中的符号为一个符号库
        /// </summary>
        /// <param name="symbolLib">输出到哪个符号库</param>
        private void ExportSelectSymbolAsLibrary(SymbolLibrary symbolLib)
        {
            try
            {
                ListViewItem selectedItem = null;
                Symbol srcSymbol = null;
                // Clears the target, then adds each selected symbol found in the shown library;
                // group items are skipped.
                symbolLib.Clear();
                for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
                {
                    selectedItem = m_virtualItems[m_listViewSymbol.SelectedIndices[i]];
                    // Only int tags are symbols; group items in the selection are not exported.
                    if (selectedItem.Tag is int)//如果是符号
                    {
                        srcSymbol = this.SymbolLibrary.FindSymbol(System.Convert.ToInt32(selectedItem.Tag));
                        if (srcSymbol != null)
                        {
                            symbolLib.Add(srcSymbol);
                        }
                    }
                }
                // The save dialog opens only when at least one symbol was added, so an all-system
                // or all-group selection exports nothing.
                if (symbolLib.RootGroup.Count > 0)
                {
                    ExportCurrentSymbolLibrary(symbolLib);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 导出当前组的内容到符号库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewMenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the right-clicked group, with its subgroups, into a fresh library of the
                // same kind.
                SuperMap.Data.Resources dstResource = new SuperMap.Data.Resources();
                SymbolGroup srcSymbolGroup = m_treeNodeCurSel.Tag as SymbolGroup;
                if (SymbolLibrary is SymbolMarkerLibrary)
                {
                    ExportSelectGroupAsLibrary(dstResource.MarkerLibrary, srcSymbolGroup);
                }
                else if (SymbolLibrary is SymbolLineLibrary)
                {
                    ExportSelectGroupAsLibrary(dstResource.LineLibrary, srcSymbolGroup);
                }
                else if (SymbolLibrary is SymbolFillLibrary)
                {
                    ExportSelectGroupAsLibrary(dstResource.FillLibrary, srcSymbolGroup);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 追加SymbolGroup
        /// </summary>
        private void AppendSelectedSymbolGroup(SymbolGroup desGroup, SymbolGroup curSelGroup)
        {
            try
            {
                // Creates a same-named child in the target, copies each symbol into the target's
                // library through MoveSymbol, then recurses into subgroups.
                SymbolGroup newDestGroup = desGroup.ChildGroups.Create(curSelGroup.Name);
                if (newDestGroup != null)
                {
                    for (int i = curSelGroup.Count - 1; i >= 0; i--)
                    {
                        // MoveSymbol looks symbols up in the shown library but adds them to
                        // newDestGroup's library, which is how symbols cross into the export
                        // library.
                        MoveSymbol(newDestGroup, curSelGroup[i].ID, true);
                    }
                    SymbolGroup describeSymbolGroup = null;
                    for (int i = curSelGroup.ChildGroups.Count - 1; i >= 0; i--)
                    {
                        describeSymbolGroup = curSelGroup.ChildGroups[i];
                        AppendSelectedSymbolGroup(newDestGroup, describeSymbolGroup);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 导出当前选中的符号到指定的符号库中
        /// </summary>
        /// <param name="symbolLib">符号库</param>
        /// <param name="curSelGroup">当前符号组</param>
        private void ExportSelectGroupAsLibrary(SymbolLibrary symbolLib, SymbolGroup curSelGroup)
        {
            try
            {
                // The exported library's root gets one child holding the group, and the save
                // dialog is always shown, even for an empty group.
                symbolLib.Clear();
                AppendSelectedSymbolGroup(symbolLib.RootGroup, curSelGroup);

                ExportCurrentSymbolLibrary(symbolLib);
            }
            catch
            {
            }
        }

        #endregion
        /// <summary>
        /// Chooses what a double click in the list does: nothing, the same as OK, or opening the
        /// symbol builder. The constructor starts it at None.
        /// </summary>
        internal DoubleClickAction DoubleClickAction
        {
            get
            {
                return m_doubleClickAction;
            }
            set
            {
                m_doubleClickAction = value;
            }
        }
        internal DoubleClickAction m_doubleClickAction;
        private void m_listViewSymbol_DoubleClick(object sender, EventArgs e)
        {
            // OK is invoked through its click handler so that the closing and publishing steps
            // match the button.
            switch (m_doubleClickAction)
            {
                case DoubleClickAction.None:
                    break;
                case DoubleClickAction.OK:
                    m_buttonOK_Click(m_buttonOK, new System.EventArgs());
                    break;
                case DoubleClickAction.Edit:
                    ShowSymbolBuilder();
                    break;
                default:
                    break;
            }
        }

        private void m_toolBarMenuItemOpenLibFile_Click(object sender, EventArgs e)
        {
            // Opening goes straight to the loader, which asks for a file and replaces the library
            // contents only if one is chosen.
            LoadSymbolLibrary();
        }
        internal void SetDefaulFocus()
        {
            // Gives the symbol list the initial focus inside this control.
            this.ActiveControl = this.m_listViewSymbol;
        }

       
        private void m_toolBarButtonHistory_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilding the history texts waits until the drop-down opens, and runs once per
            // group rename.
            if (this.m_needRefreshName)
            {
                this.RefreshHistoryListName();
                this.m_needRefreshName = false;
            }
        }
        #endregion
    }
}
