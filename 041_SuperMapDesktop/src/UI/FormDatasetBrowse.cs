/*
 * Runs a modal dialog for picking datasets: a workspace tree on the left cut down to datasource
 * nodes, and a list view on the right showing the datasets, and in group mode the top-level
 * dataset groups, of the chosen datasource or of every offered datasource. Every refresh goes
 * through ReFillListView, which reads the type combo's selected item and the search text and hands
 * them to FillListView. FillListView clears the list, adds rows that pass CanAddDataset's type and
 * name test, and reapplies the chosen view mode. Selecting rows copies their Tag objects into the
 * two result lists that callers read after OK. SupportAllType must be set before DatasetTypes,
 * because only the DatasetTypes setter rebuilds the combo, and Datasources must be set before Load
 * so the pruned tree decides the first datasource shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using SuperMap.Data;
using DatasetWrap = SuperMap.Desktop.CommonToolkit.DatasetWrap;
using DatasetTypeWrap = SuperMap.Desktop.CommonToolkit.DatasetTypeWrap;
using ThemeStyleWrap = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap;

using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    //FormDatasetBrowse是数据集浏览窗口类，可为要求浏览或选择数据集的地方使用。
    internal partial class FormDatasetBrowse : SuperMap.Desktop.UI.UIForm
    {
        #region 内部变量

        /// <summary>
        /// 界面显示类型，0为图标模式，1为详细资料模式，2为小图标模式，3为列表模式，4为拼贴模式
        /// </summary>
        private int showType = 1;

        /// <summary>
        /// Alias or node text of the datasource node last chosen; FillListView uses it as the key
        /// into the workspace's datasource collection, and the tree click handler compares against
        /// it so clicking the current node again does not reload.
        /// </summary>
        private string m_strDatasource = string.Empty;

        /// <summary>
        /// Caption for each dataset type, filled by FillDatasetTypeNames and read by
        /// BuildComboBoxItemObject; a type missing here throws inside that method, which catches it
        /// and returns null, so the type gets no combo entry.
        /// </summary>
        private Dictionary<DatasetType, string> m_datasetTypeNames;

        /// <summary>
        /// Fixed full list of 21 types built by InitialDatasetTypesList; it gives the combo entries
        /// when no types are set and its count tells FillDatasetTypeComboBox whether a caller
        /// narrowed the list.
        /// </summary>
        private List<DatasetType> m_listDatasetType = new List<DatasetType>();
        /// <summary>
        /// Types the caller allows, set through DatasetTypes; the constructor seeds it with the
        /// full list, so until a caller changes it the "All" entry still means those 21 types.
        /// </summary>
        private List<DatasetType> m_datasetTypes;

        /// <summary>
        /// 选中的数据集
        /// </summary>
        private List<Dataset> m_datasetSelectedItems = new List<Dataset>();
        /// <summary>
        /// 选中的数据集组
        /// </summary>
        private List<DatasetGroup> m_datasetGroupSelectedItems = new List<DatasetGroup>();

        /// <summary>
        /// Images for the type combo, added in the same order as the combo items so
        /// DatasetTypeComboBox_DrawItem can draw image e.Index beside item e.Index; index 0 is the
        /// "All" icon.
        /// </summary>
        private ImageList m_imageList = new ImageList();
        /// <summary>
        /// 16-pixel dataset images keyed by the DatasetType name plus a "DatasetGroup" key; list
        /// rows choose their image by that key in the detail, small icon and list views.
        /// </summary>
        private ImageList m_DatasetimageList;
        /// <summary>
        /// 32-pixel images under the same keys, used by the large icon and tile views.
        /// </summary>
        private ImageList m_imageListDataset32;

        /// <summary>
        /// Direction passed to the next column sort; it flips after each sort and resets to false
        /// when a different column is clicked.
        /// </summary>
        private bool bSortType;
        /// <summary>
        /// Column positions recorded in the constructor (0 dataset, 1 datasource, 2 type) and read
        /// by m_listView_ColumnClick; m_preColumn holds the last clicked column and starts at 0.
        /// </summary>
        private int m_columnIndexDataset = -1, m_columnIndexDatasource = -1, m_columnIndexDatasetType = -1, m_preColumn;

        /// <summary>
        /// Type of the last chosen tree node; FillListView loads one datasource for Datasource and
        /// several for Datasources or DatasourceConnection. Starting at Datasource lets Load fill
        /// the list from m_strDatasource without any click.
        /// </summary>
        private SuperMap.UI.WorkspaceTreeNodeDataType m_selectedNodeType = SuperMap.UI.WorkspaceTreeNodeDataType.Datasource;
        /// <summary>
        /// Tree over the active workspace, reduced in the constructor to the datasource branch and
        /// optionally pruned further by UpdateWorkspaceTree.
        /// </summary>
        private SuperMap.UI.WorkspaceTree m_workspaceTree;

        /// <summary>
        /// When true, the "All" entry shows every dataset regardless of DatasetTypes and a filter
        /// entry may be added; when false, "All" is restricted to DatasetTypes. It only takes
        /// effect the next time the combo is rebuilt or a dataset is tested.
        /// </summary>
        private bool m_supportAllType;
        /// <summary>
        /// Picks one of the three listing branches in FillListView.
        /// </summary>
        private DatasetGroupDisplayMode m_datasetGroupDisplayMode;
        /// <summary>
        /// When true, the Delete key deletes the selected datasets and double-clicking no longer
        /// closes the dialog.
        /// </summary>
        private bool m_bDelectData;
        /// <summary>
        /// Datasources to offer; when set, other datasource nodes are removed from the tree and the
        /// Datasources root lists only these.
        /// </summary>
        private Datasource[] m_datasources = null;
        #endregion

        #region 构造函数

        ///
        /// 构造函数
        ///
        public FormDatasetBrowse()
        {
            // Any exception during setup is written to the output window with its stack trace and
            // construction continues, so the form can still open with some parts left unset.
            try
            {
                InitializeComponent();

                this.m_supportAllType = false;

                // Image sizes are fixed before FillListViewImageList adds any images to these
                // lists.
                this.m_DatasetimageList = new ImageList();
                this.m_imageListDataset32 = new ImageList();
                this.m_DatasetimageList.ImageSize = new Size(16, 16);
                this.m_imageListDataset32.ImageSize = new Size(32, 32);
                this.FillListViewImageList();

                //增加ListView列
                this.m_listView.Columns.Add(SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Dataset, 200, HorizontalAlignment.Left);
                // Each column index is recorded right after its column is added, so the sort
                // handler can recognise clicked columns by position.
                this.m_columnIndexDataset = 0;
                this.m_listView.Columns.Add(SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Datasource, 100, HorizontalAlignment.Left);
                this.m_columnIndexDatasource = 1;
                this.m_listView.Columns.Add(SuperMap.Desktop.Properties.CoreResources.String_DataType, 100, HorizontalAlignment.Left);
                this.m_columnIndexDatasetType = 2;

                //为输入框添加搜索图标
                this.m_toolStripTextBoxSearch.IconDockStyle = DockStyle.Right;
                this.m_toolStripTextBoxSearch.ImageFile = SuperMap.Desktop.Properties.CoreResources.Image_FindFiles;
                // Draws the find icon into the search box on its right side, as set by
                // IconDockStyle above.
                this.m_toolStripTextBoxSearch.DrawIconInTextBox();

                this.m_datasetTypes = new List<DatasetType>();
                this.m_datasetTypeNames = new Dictionary<DatasetType, string>();

                //为菜单加图片
                this.m_toolStripMenuItemDetail.Image = SuperMap.Desktop.Properties.CoreResources.Image_arrange_Detail;
                this.m_toolStripMenuItemList.Image = SuperMap.Desktop.Properties.CoreResources.Image_arrange_List;
                this.m_toolStripMenuItemLargeIcon.Image = SuperMap.Desktop.Properties.CoreResources.Image_arrange_Large;
                this.m_toolStripMenuItemSmallIcon.Image = SuperMap.Desktop.Properties.CoreResources.Image_arrange_Small;

                // Order matters: the full type list must exist before it is copied into
                // m_datasetTypes, and captions must be filled before FillDatasetTypeComboBox
                // builds items from them.
                InitialDatasetTypesList();

                this.FillDatasetTypeNames();
                this.m_datasetTypes.AddRange(this.m_listDatasetType);
                // The combo is built here from m_datasetTypes, which at this point equals the full
                // list.
                this.FillDatasetTypeComboBox();

                // Small images serve the detail, small icon and list views; large images serve the
                // large icon and tile views.
                this.m_listView.SmallImageList = m_DatasetimageList;
                this.m_listView.LargeImageList = m_imageListDataset32;

                // The tree is bound to the active workspace, so it lists that workspace's
                // datasources.
                this.m_workspaceTree = new SuperMap.UI.WorkspaceTree(Application.ActiveApplication.Workspace);

                //去除地图和布局根节点
                this.m_workspaceTree.MapsNode.Remove();
                this.m_workspaceTree.LayoutsNode.Remove();
                // Scenes and resources roots go as well, leaving the Datasources branch as the
                // only top-level branch.
                this.m_workspaceTree.ScenesNode.Remove();
                this.m_workspaceTree.ResourcesNode.Remove();

                //菜单类型为Datasource的节点删除附属节点
                SuperMap.UI.WorkspaceTreeNodeBase childNode = null;
                // Each datasource node loses its children, so the tree stops at datasources and
                // datasets appear only in the list view.
                foreach (TreeNode node in this.m_workspaceTree.DatasourcesNode.Nodes)
                {
                    childNode = node as SuperMap.UI.WorkspaceTreeNodeBase;
                    if (childNode != null && childNode.NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasource)
                    {
                        childNode.Nodes.Clear();
                    }
                }

                this.m_workspaceTree.Dock = DockStyle.Fill;
                this.m_workspaceTree.BorderStyle = BorderStyle.Fixed3D;
                this.m_workspaceTree.TabIndex = 0;
                // Mouse clicks, not selection changes, drive list refreshes from the tree.
                this.m_workspaceTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_workspaceTree_NodeMouseClick);

                this.m_panelWorkspaceTree.Controls.Add(this.m_workspaceTree);

                // Owner drawing lets DatasetTypeComboBox_DrawItem paint an icon next to each type
                // caption.
                this.m_toolStripComboBoxType.ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
                this.m_toolStripComboBoxType.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

                this.m_toolStripComboBoxType.ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DatasetTypeComboBox_DrawItem);

                this.m_toolStripButtonSelectAll.Click += new EventHandler(this.m_toolStripMenuItemSelectAll_Click);
                this.m_toolStripButtonSelectReve.Click += new EventHandler(this.m_toolStripMenuItemSelectReve_Click);

                // Copies the form's font and colours onto the tool strip boxes, combo and list
                // view.
                ChangedSelfThemeStyle(ThemeStyleWrap.CurrentThemeStyle);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // No row is selected yet, so OK starts disabled; m_listView_SelectedIndexChanged
            // re-evaluates it on each selection change.
            this.m_btnOk.Enabled = (this.m_datasetSelectedItems.Count > 0) ? true : false;
            UITreeView.ChangeTreeViewThemeStyle(ThemeStyleWrap.CurrentThemeStyle, this.m_workspaceTree);
        }
        #endregion

        /// <summary>
        /// 设置是否支持显示全部类型
        /// </summary>
        public bool SupportAllType
        {
            get
            {
                // Only stored; the combo and the "All" filter see a new value when DatasetTypes is
                // set next or a dataset is tested.
                return this.m_supportAllType;
            }
            set
            {
                this.m_supportAllType = value;
            }
        }

        /// <summary>
        /// Group lists top-level groups and then ungrouped datasets, Hidden lists only ungrouped
        /// datasets, any other value lists all datasets except chart datasets. It is read on each
        /// refill.
        /// </summary>
        internal DatasetGroupDisplayMode DatasetGroupDisplayMode
        {
            get
            {
                return this.m_datasetGroupDisplayMode;
            }
            set
            {
                this.m_datasetGroupDisplayMode = value;
            }
        }

        /// <summary>
        /// Write-only switch for delete mode; see m_listView_KeyDown and m_listView_DoubleClick.
        /// </summary>
        public bool DelectData
        {
            set
            {
                this.m_bDelectData = value;
            }
        }

        /// <summary>
        /// 选中的数据集
        /// </summary>
        public List<Dataset> ListDatasets
        {
            get
            {
                // Returns the field itself, which is cleared and refilled on every selection
                // change, so its contents reflect the last selection when the dialog closes.
                return this.m_datasetSelectedItems;
            }
        }

        /// <summary>
        /// 选中的数据集组
        /// </summary>
        public List<DatasetGroup> ListDatasetGroups
        {
            get
            {
                // Groups are collected here like datasets, but selecting only groups leaves OK
                // disabled.
                return this.m_datasetGroupSelectedItems;
            }
        }

        /// <summary>
        /// The base call themes the form; the workspace tree is created in code rather than in the
        /// designer, so its theme is applied here explicitly.
        /// </summary>
        protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            base.OnChangeThemeStyle(themeStyle);
            UITreeView.ChangeTreeViewThemeStyle(themeStyle, this.m_workspaceTree);
        }

        /// <summary>
        /// Copies the form's font and fore colour onto the search box, path box, type combo and
        /// list view, and gives the read-only path box the control background colour.
        /// </summary>
        private void ChangedSelfThemeStyle(ThemeStyle style)
        {
            try
            {
                // Skipped when the tree was not created, which can happen if the constructor
                // failed before that step.
                if (m_workspaceTree != null)
                {
                    UITreeView.ChangeTreeViewThemeStyle(style, this.m_workspaceTree);
                    this.m_toolStripTextBoxSearch.Font = this.Font;
                    this.m_toolStripTextBoxSearch.ForeColor = this.ForeColor;
                    this.m_toolStripTextBoxFilePath.Font = this.Font;
                    this.m_toolStripTextBoxFilePath.ForeColor = this.ForeColor;
                    this.m_toolStripTextBoxFilePath.BackColor = SystemColors.Control;
                    this.m_toolStripComboBoxType.Font = this.Font;
                    this.m_toolStripComboBoxType.ForeColor = this.ForeColor;
                    this.m_listView.Font = this.Font;
                    this.m_listView.ForeColor = this.ForeColor;
                    this.m_toolStripComboBoxType.IntegralHeight = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reloads the list only when the clicked node is the Datasources root, a datasource
        /// connection or a datasource, and its text differs from m_strDatasource.
        /// </summary>
        private void m_workspaceTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                SuperMap.UI.WorkspaceTreeNodeBase node = e.Node as SuperMap.UI.WorkspaceTreeNodeBase;
                // For the Datasources root, m_strDatasource takes the root's text; FillListView
                // ignores it in that case and walks all offered datasources instead.
                if (node != null && !node.Text.Equals(this.m_strDatasource))
                {
                    this.m_selectedNodeType = node.NodeType;
                    if ((this.m_selectedNodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasources) ||
                        (this.m_selectedNodeType == SuperMap.UI.WorkspaceTreeNodeDataType.DatasourceConnection) ||
                        (this.m_selectedNodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasource))
                    {
                        this.m_strDatasource = node.Text;
                        //更新列表的展示
                        this.ReFillListView();
                    }
                }
            }
            catch
            { }
        }

        #region 事件

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FormDatasetBrowse_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Replaces the designer's placeholder texts with localized strings before anything
                // is shown.
                this.ProcessUIString();
                if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    // The first active datasource is the preferred start. Example: active
                    // datasource A with Datasources set to {B, C}; A's node was pruned, so node is
                    // null and B's node and alias are used instead.
                    Datasource datasource = Application.ActiveDatasources[0];
                    SuperMap.UI.WorkspaceTreeNodeBase node = this.m_workspaceTree.FindNodeDatasource(datasource);
                    if (node == null && this.m_datasources != null && this.m_datasources.Length > 0)
                    {
                        datasource = this.m_datasources[0];
                        node = this.m_workspaceTree.FindNodeDatasource(datasource);
                    }
                    // If no fallback applies, the active datasource's alias is still used and the
                    // list loads by alias even though no tree node is selected.
                    this.m_strDatasource = datasource.Alias;
                    this.m_workspaceTree.SelectedNode = node;
                    this.ReFillListView();
                }
                else if (this.m_workspaceTree.DatasourcesNode.Nodes.Count > 0)
                {
                    // Without an active datasource, the first remaining datasource node is
                    // selected and its text serves as the alias key.
                    this.m_workspaceTree.SelectedNode = this.m_workspaceTree.DatasourcesNode.Nodes[0];
                    this.m_strDatasource = this.m_workspaceTree.SelectedNode.Text;
                    this.ReFillListView();
                }
            }
            catch
            { }
        }

        #endregion

        #region 界面方法

        /// <summary>
        /// 填充ImageList
        /// </summary>
        private void FillListViewImageList()
        {
            // Loads, for each DatasetType value, the normal-state image under the key from
            // WorkspaceManagerImageList, storing it under the enum name so list rows match it by
            // dataset.Type.ToString(). Types with no resource get no image and show none in the
            // list.
            try
            {
                // Both lists are cleared first, so the method can be rerun without duplicate keys.
                this.m_DatasetimageList.Images.Clear();
                this.m_imageListDataset32.Images.Clear();
                DatasetType[] datasetTypes = (DatasetType[])Enum.GetValues(typeof(DatasetType));
                foreach (DatasetType datasetType in datasetTypes)
                {
                    string keyName = WorkspaceManagerImageList.GetImageKeyDataset(datasetType, SuperMap.UI.WorkspaceTreeNodeStatus.Normal);
                    Image image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(keyName) as Image;
                    if (image != null)
                    {
                        this.m_DatasetimageList.Images.Add(datasetType.ToString(), image);
                    }

                    // The 32-pixel variant is looked up under the same key with "32" appended.
                    keyName += "32";
                    Image image32 = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(keyName) as Image;
                    if (image32 != null)
                    {
                        this.m_imageListDataset32.Images.Add(datasetType.ToString(), image32);
                    }
                }
                // The "DatasetGroup" key is what FillListView gives to group rows; both lists take
                // the same image.
                this.m_DatasetimageList.Images.Add("DatasetGroup", Properties.ControlsResources.Image_DatasetGroup_Normal);
                this.m_imageListDataset32.Images.Add("DatasetGroup", Properties.ControlsResources.Image_DatasetGroup_Normal);

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///处理窗口本地化字符串
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                // Called from Load, so these strings override the texts set in
                // InitializeComponent.
                this.Text = SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_FormText;
                this.m_btnCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_btnOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_toolStripButtonSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectReve.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripLabelDisplayMode.Text = SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_ToolStripLabelDisplayMode;
                this.m_toolStripLabelDisplayType.Text = SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_ToolStripLabelDisplayType;
                this.m_toolStripLabelPath.Text = SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_ToolStripLabelPath;
                this.m_toolStripMenuItemDetail.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;
                this.m_toolStripMenuItemLargeIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                this.m_toolStripMenuItemList.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                this.m_toolStripMenuItemSmallIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                this.m_toolStripTextBoxSearch.ToolTipText = SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_ToolTipSearch;
                // The select buttons also get their images here, replacing the designer resource
                // images.
                this.m_toolStripButtonSelectAll.Image = Properties.ControlsResources.Image_SelectAll16;
                this.m_toolStripButtonSelectReve.Image = Properties.ControlsResources.Image_SelectInverse16;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制数据集类型下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatasetTypeComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Paints one combo entry: a white background, then the m_imageList image at the same
            // index at the left edge, then the caption shifted right by the 16-pixel image width
            // and down by 2 pixels. An index below zero, such as an empty selection, draws
            // nothing.
            try
            {
                Graphics toolStripComboBoxGraphics = e.Graphics;
                Rectangle toolStripComboBoxRectangle = e.Bounds;
                Size imageSize = this.m_DatasetimageList.ImageSize;
                if (e.Index >= 0)
                {
                    string outputString = this.m_toolStripComboBoxType.Items[e.Index].ToString();
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Near;

                    e.Graphics.FillRectangle(new SolidBrush(Color.White), toolStripComboBoxRectangle);
                    if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                    {
                        this.m_imageList.Draw(e.Graphics, toolStripComboBoxRectangle.Left, toolStripComboBoxRectangle.Top, e.Index);
                        e.Graphics.DrawString(outputString, this.Font, new SolidBrush(this.ForeColor), toolStripComboBoxRectangle.Left + imageSize.Width, toolStripComboBoxRectangle.Top + 2);
                        e.DrawFocusRectangle();
                    }
                    else
                    {
                        this.m_imageList.Draw(e.Graphics, toolStripComboBoxRectangle.Left, toolStripComboBoxRectangle.Top, e.Index);
                        e.Graphics.DrawString(outputString, this.Font, new SolidBrush(this.ForeColor), toolStripComboBoxRectangle.Left + imageSize.Width, toolStripComboBoxRectangle.Top + 2);
                        e.DrawFocusRectangle();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化各数据集列表
        /// </summary>
        private void InitialDatasetTypesList()
        {
            // Called once from the constructor; the order here is the combo order when
            // DatasetTypes is empty, and the count of 21 is what FillDatasetTypeComboBox compares
            // against to spot a narrowed list.
            try
            {
                m_listDatasetType.Add(DatasetType.Point);
                m_listDatasetType.Add(DatasetType.Line);
                m_listDatasetType.Add(DatasetType.Region);
                m_listDatasetType.Add(DatasetType.Text);
                m_listDatasetType.Add(DatasetType.CAD);
                m_listDatasetType.Add(DatasetType.Tabular);
                m_listDatasetType.Add(DatasetType.LinkTable);
                m_listDatasetType.Add(DatasetType.Route);
                m_listDatasetType.Add(DatasetType.Network);
                m_listDatasetType.Add(DatasetType.Point3D);
                m_listDatasetType.Add(DatasetType.Line3D);
                m_listDatasetType.Add(DatasetType.Region3D);
                m_listDatasetType.Add(DatasetType.Image);
                m_listDatasetType.Add(DatasetType.Grid);
                m_listDatasetType.Add(DatasetType.WMS);
                m_listDatasetType.Add(DatasetType.WCS);
                m_listDatasetType.Add(DatasetType.Topology);
                m_listDatasetType.Add(DatasetType.ParametricLine);
                m_listDatasetType.Add(DatasetType.ParametricRegion);
                m_listDatasetType.Add(DatasetType.ImageCollection);
                m_listDatasetType.Add(DatasetType.GridCollection);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充各数据集显示名称数组
        /// </summary>
        private void FillDatasetTypeNames()
        {
            try
            {
                // Clearing first keeps Dictionary.Add from throwing on duplicate keys if this runs
                // again.
                m_datasetTypeNames.Clear();
                m_datasetTypeNames.Add(DatasetType.Point, SuperMap.Desktop.Properties.Resources.String_DatasetType_Point);
                m_datasetTypeNames.Add(DatasetType.Line, SuperMap.Desktop.Properties.Resources.String_DatasetType_Line);
                m_datasetTypeNames.Add(DatasetType.Region, SuperMap.Desktop.Properties.Resources.String_DatasetType_Region);
                m_datasetTypeNames.Add(DatasetType.Text, SuperMap.Desktop.Properties.Resources.String_DatasetType_Text);
                m_datasetTypeNames.Add(DatasetType.CAD, SuperMap.Desktop.Properties.Resources.String_DatasetType_CAD);

                m_datasetTypeNames.Add(DatasetType.Point3D, SuperMap.Desktop.Properties.Resources.String_DatasetType_Point3D);
                m_datasetTypeNames.Add(DatasetType.Line3D, SuperMap.Desktop.Properties.Resources.String_DatasetType_Line3D);
                m_datasetTypeNames.Add(DatasetType.Region3D, SuperMap.Desktop.Properties.Resources.String_DatasetType_Region3D);
                // Network3D has a caption though it is not in the full list, so a caller can pass
                // it in DatasetTypes and still get a combo entry.
                m_datasetTypeNames.Add(DatasetType.Network3D, SuperMap.Desktop.Properties.Resources.String_DatasetType_Network3D);

                m_datasetTypeNames.Add(DatasetType.Tabular, SuperMap.Desktop.Properties.Resources.String_DatasetType_Tabular);
                m_datasetTypeNames.Add(DatasetType.LinkTable, SuperMap.Desktop.Properties.Resources.String_DatasetType_LinkTable);
                m_datasetTypeNames.Add(DatasetType.Route, SuperMap.Desktop.Properties.Resources.String_DatasetType_Router);
                m_datasetTypeNames.Add(DatasetType.Network, SuperMap.Desktop.Properties.Resources.String_DatasetType_Network);

                m_datasetTypeNames.Add(DatasetType.Image, SuperMap.Desktop.Properties.Resources.String_DatasetType_Image);
                m_datasetTypeNames.Add(DatasetType.Grid, SuperMap.Desktop.Properties.Resources.String_DatasetType_Grid);
                m_datasetTypeNames.Add(DatasetType.WMS, SuperMap.Desktop.Properties.Resources.String_DatasetType_WMS);
                m_datasetTypeNames.Add(DatasetType.WCS, SuperMap.Desktop.Properties.Resources.String_DatasetType_WCS);

                m_datasetTypeNames.Add(DatasetType.Topology, SuperMap.Desktop.Properties.Resources.String_DatasetType_Topology);

                m_datasetTypeNames.Add(DatasetType.ImageCollection, SuperMap.Desktop.Properties.Resources.String_DatasetType_ImageCollection);
                m_datasetTypeNames.Add(DatasetType.GridCollection, SuperMap.Desktop.Properties.Resources.String_DatasetType_GridCollection);

                m_datasetTypeNames.Add(DatasetType.ParametricLine, SuperMap.Desktop.Properties.Resources.String_DatasetType_ParametricLine);
                m_datasetTypeNames.Add(DatasetType.ParametricRegion, SuperMap.Desktop.Properties.Resources.String_DatasetType_ParametricRegion);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 构造下拉框列表项
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        private ComboBoxItem BuildComboBoxItemObject(DatasetType datasetType)
        {
            // Returns null when the type has no caption (the lookup throws and is caught) or an
            // empty caption; callers skip null items. The item's data is the DatasetType itself,
            // which ReFillListView later converts to an int.
            ComboBoxItem item = null;
            try
            {
                string caption = m_datasetTypeNames[datasetType];
                if (caption.Length != 0)
                {
                    item = new ComboBoxItem(datasetType, caption);
                }
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// 填充类型选择器下拉菜单
        /// </summary>
        private void FillDatasetTypeComboBox()
        {
            try
            {
                // Rebuilds items and images together so their indices stay paired for drawing.
                this.m_toolStripComboBoxType.Items.Clear();
                this.m_imageList.Images.Clear();

                // The "All" entry carries -1 and always comes first, with its image at index 0.
                this.m_toolStripComboBoxType.Items.Add(new ComboBoxItem((int)-1, SuperMap.Desktop.Properties.Resources.String_DatasetType_All));
                this.m_imageList.Images.Add(SuperMap.Desktop.Properties.CoreResources.Image_FormDatasetBrowse_DatasetTypeAll);
                SizeF size;
                size = System.Windows.Forms.TextRenderer.MeasureText(SuperMap.Desktop.Properties.Resources.String_DatasetType_All, this.m_toolStripComboBoxType.Font);
                // Tracks the widest caption so the drop-down can be sized to fit it.
                double maxDrawStringLength = size.Width;

                DatasetType[] datasetTypes = this.m_datasetTypes.ToArray();
                // The filter entry (-2) is added only with SupportAllType on and a caller list of
                // at least two types whose count differs from 21. Example: {Point, Line} gives
                // All, filter, Point, Line.
                if (m_supportAllType && this.m_datasetTypes.Count != this.m_listDatasetType.Count
                    && this.m_datasetTypes.Count != 0 && this.m_datasetTypes.Count != 1)
                {
                    this.m_toolStripComboBoxType.Items.Add(new ComboBoxItem((int)-2, SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_DatasetTypesFilter));
                    this.m_imageList.Images.Add(SuperMap.Desktop.Properties.CoreResources.Image_FormDatasetBrowse_DatasetTypesFilter);
                    size = System.Windows.Forms.TextRenderer.MeasureText(SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_DatasetTypesFilter, this.m_toolStripComboBoxType.Font);
                    maxDrawStringLength = Math.Max(maxDrawStringLength, size.Width);
                }
                // An empty type list falls back to the full list for the entries, though
                // CanAddDataset still sees the empty m_datasetTypes.
                if (datasetTypes.Length == 0)
                {
                    List<DatasetType> m_datasetTypeList = new List<DatasetType>();
                    m_datasetTypeList.AddRange(m_listDatasetType);
                    datasetTypes = m_datasetTypeList.ToArray();
                }
                foreach (DatasetType datasetType in datasetTypes)
                {
                    ComboBoxItem item = this.BuildComboBoxItemObject(datasetType);
                    // Each type gets an image, its own or the unknown-dataset image, so images
                    // stay in step with entries.
                    if (m_DatasetimageList.Images[datasetType.ToString()] != null)
                    {
                        this.m_imageList.Images.Add(this.m_DatasetimageList.Images[datasetType.ToString()]);
                    }
                    else
                    {
                        this.m_imageList.Images.Add(Properties.ControlsResources.Image_DatasetUnknown_Normal);
                    }
                    if (item != null)
                    {
                        this.m_toolStripComboBoxType.Items.Add(item);
                        size = System.Windows.Forms.TextRenderer.MeasureText(item.ToString(), this.m_toolStripComboBoxType.Font);
                        maxDrawStringLength = Math.Max(maxDrawStringLength, size.Width);
                    }
                }

                // Example: SupportAllType with {Point, Line} selects index 1, the filter; with
                // {Point} no filter entry exists, so index 1 is Point. Otherwise "All" is
                // selected. Setting SelectedIndex raises SelectedIndexChanged, which refills the
                // list.
                if (m_supportAllType && this.m_datasetTypes.Count != this.m_listDatasetType.Count
                    && this.m_datasetTypes.Count != 0)
                {
                    this.m_toolStripComboBoxType.SelectedIndex = 1;
                }
                else
                {
                    this.m_toolStripComboBoxType.SelectedIndex = 0;
                }

                // When entries exceed MaxDropDownItems, 16 extra pixels leave room for the
                // drop-down's scroll bar; the base width is the 16-pixel image plus the widest
                // caption.
                if (this.m_toolStripComboBoxType.MaxDropDownItems < this.m_toolStripComboBoxType.Items.Count)
                {
                    this.m_toolStripComboBoxType.DropDownWidth = this.m_DatasetimageList.ImageSize.Width + (int)maxDrawStringLength + 16;
                }
                else
                {
                    this.m_toolStripComboBoxType.DropDownWidth = this.m_DatasetimageList.ImageSize.Width + (int)maxDrawStringLength;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 当视图模式为详细信息模式时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void DetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Storing showType lets FillListView reapply this view after each refill; only
                // this menu item stays checked.
                this.m_listView.View = View.Details;
                this.m_listView.SmallImageList = m_DatasetimageList;
                this.showType = 1;

                this.m_toolStripMenuItemDetail.Checked = true;
                this.m_toolStripMenuItemList.Checked = false;
                this.m_toolStripMenuItemLargeIcon.Checked = false;
                this.m_toolStripMenuItemSmallIcon.Checked = false;
            }
            catch
            { }
        }

        /// <summary>
        /// 当视图模式为列表模式时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // showType 3 is the list mode that FillListView reapplies after refills.
                this.m_listView.View = View.List;
                this.m_listView.LargeImageList = m_imageListDataset32;
                this.showType = 3;

                this.m_toolStripMenuItemDetail.Checked = false;
                this.m_toolStripMenuItemList.Checked = true;
                this.m_toolStripMenuItemLargeIcon.Checked = false;
                this.m_toolStripMenuItemSmallIcon.Checked = false;
            }
            catch
            { }
        }

        /// <summary>
        /// 当视图模式为大图标模式时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void LargeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // showType 0 is the large icon mode, which uses the 32-pixel images.
                this.m_listView.View = View.LargeIcon;
                this.m_listView.LargeImageList = m_imageListDataset32;
                this.showType = 0;

                this.m_toolStripMenuItemDetail.Checked = false;
                this.m_toolStripMenuItemList.Checked = false;
                this.m_toolStripMenuItemLargeIcon.Checked = true;
                this.m_toolStripMenuItemSmallIcon.Checked = false;
            }
            catch
            { }
        }

        /// <summary>
        /// 当视图模式为小图标模式时。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void SmallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // showType 2 is the small icon mode, which uses the 16-pixel images.
                this.m_listView.View = View.SmallIcon;
                this.m_listView.SmallImageList = m_DatasetimageList;
                this.showType = 2;

                this.m_toolStripMenuItemDetail.Checked = false;
                this.m_toolStripMenuItemList.Checked = false;
                this.m_toolStripMenuItemLargeIcon.Checked = false;
                this.m_toolStripMenuItemSmallIcon.Checked = true;
            }
            catch
            { }
        }

        /// <summary>
        /// 判断数据集是否需要加入列表展示
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="datasetType"></param>
        /// <param name="filterName"></param>
        /// <returns></returns>
        private bool CanAddDataset(Dataset dataset, int datasetType, string filterName)
        {
            // Tests type first, then name; a dataset must pass both to be listed.
            bool result = false;
            try
            {
                //显示所有数据集
                if (datasetType == -2 || datasetType == -1 && !m_supportAllType)
                {
                    if (this.m_datasetTypes.Count != 0)
                    {
                        if (this.m_datasetTypes.Contains(dataset.Type))
                        {
                            result = true;
                        }
                    }
                }
                else if (datasetType == -1)
                {
                    // -1 with SupportAllType on accepts every dataset type.
                    result = true;
                }
                //显示指定数据集类型
                else
                {
                    // Any other value is a single type; example: the Point entry's data is
                    // DatasetType.Point, converted to its int and compared with the dataset's
                    // type.
                    result = (Convert.ToInt32(dataset.Type) == datasetType);
                }

                //如果过滤名称不为空
                if (result && filterName.Length != 0)
                {
                    result = false;
                    // "*" becomes \S*, so "ro*" matches a name containing "ro" followed by any
                    // non-space characters. Matching is case-insensitive and unanchored, so "road"
                    // also matches "myroad1".
                    filterName = filterName.Replace("*", @"\S*");
                    filterName = filterName.Replace(".", @"\");
                    // Other characters pass through as regex syntax; a pattern Regex rejects
                    // throws, the catch swallows it, and result stays false.
                    MatchCollection collMatch = Regex.Matches(dataset.Name, filterName, RegexOptions.IgnoreCase);
                    if (collMatch != null && collMatch.Count != 0)
                    {
                        result = true;
                    }
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// 填充列表展示数据
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="datasetType"></param>
        /// <param name="filterText"></param>
        private void FillListView(Datasource datasource, int datasetType, string filterText)
        {
            // Appends rows for one datasource without clearing; the caller clears first. A null
            // datasource adds nothing.
            try
            {
                if (datasource != null)
                {
                    // The path box shows the connection's server; when several datasources are
                    // filled in turn, the last one's server remains.
                    m_toolStripTextBoxFilePath.Text = datasource.ConnectionInfo.Server;

                    ListViewItem item;

                    Dataset dataset = null;
                    if (DatasetGroupDisplayMode == DatasetGroupDisplayMode.Group)
                    {
                        DatasetGroup datasetGroup = null;

                        // Only top-level groups are listed, without type or name filtering, each
                        // tagged with its DatasetGroup for the selection handler.
                        for (int i = 0; i < datasource.RootGroup.ChildGroups.Count; i++)
                        {
                            datasetGroup = datasource.RootGroup.ChildGroups[i];
                            item = new ListViewItem(datasetGroup.Name, "DatasetGroup");
                            item.SubItems.Add(datasource.Alias);
                            item.SubItems.Add(Properties.ControlsResources.String_DatasetGroup_Normal);
                            item.Tag = datasetGroup;
                            m_listView.Items.Add(item);
                        }
                        for (int i = 0; i < datasource.Datasets.Count; i++)
                        {
                            dataset = datasource.Datasets[i];
                            // Datasets inside a group are skipped here, so they are reachable only
                            // as part of their group's row.
                            if (DatasetWrap.GetParentGroup(dataset) == null && CanAddDataset(dataset, datasetType, filterText))
                            {
                                item = new ListViewItem(dataset.Name, dataset.Type.ToString());
                                item.SubItems.Add(datasource.Alias);
                                item.SubItems.Add(DatasetTypeWrap.FindName(dataset.Type));
                                item.Tag = dataset;
                                m_listView.Items.Add(item);
                            }
                        }
                    }
                    else if (DatasetGroupDisplayMode == DatasetGroupDisplayMode.Hidden)
                    {
                        // Hidden mode shows no group rows and still skips grouped datasets, so
                        // those datasets do not appear at all.
                        for (int i = 0; i < datasource.Datasets.Count; i++)
                        {
                            dataset = datasource.Datasets[i];
                            if (DatasetWrap.GetParentGroup(dataset) == null && CanAddDataset(dataset, datasetType, filterText))
                            {
                                item = new ListViewItem(dataset.Name, dataset.Type.ToString());
                                item.SubItems.Add(datasource.Alias);
                                item.SubItems.Add(DatasetTypeWrap.FindName(dataset.Type));
                                item.Tag = dataset;
                                m_listView.Items.Add(item);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < datasource.Datasets.Count; i++)
                        {
                            dataset = datasource.Datasets[i];
                            // The chart extension info is created and disposed per dataset; chart
                            // datasets are skipped, and grouping is ignored in this branch.
                            using (SuperMap.Chart.S57DatasetExtInfo chartExtInfo = new SuperMap.Chart.S57DatasetExtInfo(dataset))
                            {
                                if (!chartExtInfo.IsChartDataset())
                                {
                                    if (CanAddDataset(dataset, datasetType, filterText))
                                    {
                                        item = new ListViewItem(dataset.Name, dataset.Type.ToString());
                                        item.SubItems.Add(datasource.Alias);
                                        item.SubItems.Add(DatasetTypeWrap.FindName(dataset.Type));
                                        item.Tag = dataset;
                                        m_listView.Items.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充列表展示
        /// </summary>
        private void FillListView(int datasetType, string strText)
        {
            try
            {
                // Clears before filling, so each call shows exactly the current filter's result.
                this.m_listView.Items.Clear();
                if (this.m_selectedNodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasource)
                {
                    // Looks up the datasource by m_strDatasource through the workspace
                    // collection's string indexer.
                    this.FillListView(Application.ActiveApplication.Workspace.Datasources[this.m_strDatasource], datasetType, strText);
                }
                else if ((this.m_selectedNodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasources) || this.m_selectedNodeType == SuperMap.UI.WorkspaceTreeNodeDataType.DatasourceConnection)
                {
                    // Offered datasources take priority; without them every workspace datasource
                    // is listed.
                    if (this.m_datasources != null && m_datasources.Length > 0)
                    {
                        for (int i = 0; i < this.m_datasources.Length; i++)
                        {
                            this.FillListView(this.m_datasources[i], datasetType, strText);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                        {
                            this.FillListView(Application.ActiveApplication.Workspace.Datasources[i], datasetType, strText);
                        }
                    }
                }
                // Reapplies the saved view mode with its image list after each refill.
                switch (this.showType)
                {
                    case 0:
                        this.m_listView.View = View.LargeIcon;
                        m_listView.LargeImageList = m_imageListDataset32;
                        break;
                    case 1:
                        this.m_listView.View = View.Details;
                        this.m_listView.SmallImageList = m_DatasetimageList;
                        break;
                    case 2:
                        this.m_listView.View = View.SmallIcon;
                        this.m_listView.SmallImageList = m_DatasetimageList;
                        break;
                    case 3:
                        this.m_listView.View = View.List;
                        this.m_listView.SmallImageList = m_DatasetimageList;
                        break;
                    case 4:
                        this.m_listView.View = View.Tile;
                        this.m_listView.LargeImageList = m_imageListDataset32;
                        break;
                    default:
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 重填ListView
        /// </summary>
        private void ReFillListView()
        {
            try
            {
                // Does nothing when no combo entry is selected; otherwise the entry's data (-1, -2
                // or a DatasetType) becomes the int filter.
                ComboBoxItem item = this.m_toolStripComboBoxType.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    this.FillListView(Convert.ToInt32(item.Data), this.m_toolStripTextBoxSearch.Text);
                }
            }
            catch { }
        }
        #endregion

        #region 界面事件

        /// <summary>
        /// 当选择的数据集类型改变时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_toolStripComboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Also raised when FillDatasetTypeComboBox sets SelectedIndex, so setting
                // DatasetTypes refreshes the list at once.
                this.ReFillListView();
            }
            catch
            { }
        }

        private void m_listView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // In delete mode a double-click leaves the dialog open; otherwise it closes with
                // OK and the current selection lists.
                if (!this.m_bDelectData)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 文本修改
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_toolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Refills on every keystroke, rebuilding the list from the workspace each time.
                this.ReFillListView();

            }
            catch
            { }
        }
        private void m_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both result lists are rebuilt from scratch so they match the list view's current
                // selection exactly.
                this.m_datasetSelectedItems.Clear();
                this.m_datasetGroupSelectedItems.Clear();

                SuperMap.Data.Workspace workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                Dataset dataset = null;
                DatasetGroup datasetGroup = null;
                for (int k = 0; k < m_listView.SelectedItems.Count; k++)
                {
                    ListViewItem item = this.m_listView.SelectedItems[k];
                    // Tags are set by FillListView: a Dataset for dataset rows, a DatasetGroup for
                    // group rows.
                    dataset = item.Tag as Dataset;
                    if (dataset != null)
                    {
                        this.m_datasetSelectedItems.Add(dataset);
                    }
                    else if ((datasetGroup = item.Tag as DatasetGroup) != null)
                    {
                        this.m_datasetGroupSelectedItems.Add(datasetGroup);
                    }
                }
                // OK needs at least one dataset; groups alone do not enable it.
                this.m_btnOk.Enabled = (this.m_datasetSelectedItems.Count > 0) ? true : false;
            }
            catch
            { }
        }
        #endregion

        #region 通信接口

        /// <summary>
        /// 数据集类型
        /// </summary>
        public DatasetType[] DatasetTypes
        {
            get
            {
                // Returns a copy, so changing the array does not affect the dialog.
                return this.m_datasetTypes.ToArray();
            }
            set
            {
                // Null clears the list, which then behaves like an empty array; the combo is
                // rebuilt at once.
                this.m_datasetTypes.Clear();
                if (value != null)
                {
                    this.m_datasetTypes.AddRange(value);
                }
                this.FillDatasetTypeComboBox();
            }
        }

        /// <summary>
        /// Setting this prunes the tree immediately and removed nodes are not restored by a later
        /// assignment, so set it once before the dialog loads.
        /// </summary>
        public Datasource[] Datasources
        {
            get
            {
                return this.m_datasources;
            }
            set
            {
                this.m_datasources = value;
                this.UpdateWorkspaceTree();
            }
        }

        /// <summary>
        /// 更新工作空间树结构
        /// </summary>
        private void UpdateWorkspaceTree()
        {
            // Removes every datasource node whose datasource is not in m_datasources, comparing
            // with ==. A null array throws inside the loop and the exception is logged.
            try
            {
                if (this.m_workspaceTree.DatasourcesNode.Nodes.Count > 0)
                {
                    SuperMap.UI.WorkspaceTreeNodeDatasource datasourceNode;
                    // Walks backwards because Remove shrinks the node collection being indexed.
                    for (int k = this.m_workspaceTree.DatasourcesNode.Nodes.Count - 1; k >= 0; k--)
                    {
                        datasourceNode = this.m_workspaceTree.DatasourcesNode.Nodes[k] as SuperMap.UI.WorkspaceTreeNodeDatasource;
                        if (datasourceNode != null)
                        {
                            bool found = false;
                            for (int i = 0; i < m_datasources.Length; i++)
                            {
                                if (m_datasources[i] == datasourceNode.Datasource)
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                datasourceNode.Remove();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        private void m_listView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects every row; each change raises SelectedIndexChanged, which
                // rebuilds the result lists.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    int count = this.m_listView.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        this.m_listView.Items[i].Selected = true;
                    }
                }
                // Deletion needs Delete with no modifier and delete mode on.
                if (!e.Control && !e.Shift && !e.Alt)
                {
                    if (this.m_bDelectData)
                    {
                        if (e.KeyCode == Keys.Delete)
                        {
                            if (this.m_datasetSelectedItems.Count > 0)
                            {
                                // Rows are removed only when DeleteDatasets reports success; the
                                // removal walks backwards because SelectedItems shrinks as rows
                                // go.
                                if (DatasetWrap.DeleteDatasets(this.m_datasetSelectedItems.ToArray()))
                                {
                                    for (int i = this.m_listView.SelectedItems.Count - 1; i >= 0; i--)
                                    {
                                        this.m_listView.Items.Remove(this.m_listView.SelectedItems[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        private void m_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Sort markers are an arrow padded to four characters; they are stripped from
                // every header before the clicked one gets its new marker.
                string bloadText = '▽'.ToString().PadRight(4, ' ');
                string reloadText = '△'.ToString().PadRight(4, ' ');

                for (int i = 0; i < m_listView.Columns.Count; i++)
                {
                    m_listView.Columns[i].Text = m_listView.Columns[i].Text.Replace(bloadText, string.Empty);
                    m_listView.Columns[i].Text = m_listView.Columns[i].Text.Replace(reloadText, string.Empty);
                }

                // A new column starts again at false, so its first sort uses ▽.
                if (m_preColumn != e.Column)
                {
                    bSortType = false;
                    m_preColumn = e.Column;
                }

                // Dataset and datasource columns always sort; the type column sorts only while the
                // combo shows the "All" caption.
                if (e.Column == this.m_columnIndexDataset
                    || e.Column == this.m_columnIndexDatasource
                    || (e.Column == this.m_columnIndexDatasetType && m_toolStripComboBoxType.Text.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_All)))
                {
                    if (bSortType)
                    {
                        string headerText = this.m_listView.Columns[e.Column].Text.TrimEnd(new char[] { '▽', '△', ' ' });
                        this.m_listView.Columns[e.Column].Text = headerText + reloadText;
                    }
                    else
                    {
                        string headerText = this.m_listView.Columns[e.Column].Text.TrimEnd(new char[] { '▽', '△', ' ' });
                        this.m_listView.Columns[e.Column].Text = headerText + bloadText;
                    }
                    // The comparer gets the column and the current flag; the flag then flips so
                    // the next click on this column reverses it.
                    this.m_listView.ListViewItemSorter = new ListViewItemCompare(e.Column, bSortType);
                    this.m_listView.Sort();
                    bSortType = !bSortType;
                }
            }
            catch
            { }
        }

        private void m_toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Focusing the list keeps the selection visible, since a ListView hides its
                // selection while unfocused by default.
                int count = this.m_listView.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    this.m_listView.Focus();
                    this.m_listView.Items[i].Selected = true;
                }
            }
            catch
            { }
        }

        private void m_toolStripMenuItemSelectReve_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips each row's selection; example: rows 1 and 3 of four selected become rows 2
                // and 4.
                int count = this.m_listView.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    this.m_listView.Focus();
                    if (this.m_listView.Items[i].Selected)
                    {
                        this.m_listView.Items[i].Selected = false;
                    }
                    else
                    {
                        this.m_listView.Items[i].Selected = true;
                    }
                }
            }
            catch
            { }
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; the result lists already hold the
            // selection.
            this.DialogResult = DialogResult.OK;
        }
    }
}
