using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    partial class WorkspaceControlManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ThemeStyle m_themeStyle;
        private Timer m_timer;
        private List<TreeNode> m_searchedList;
        private int m_displayIndex;
        private Dictionary<TreeNode, Color> m_dicNodeDefaultColor;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (m_timer != null)
            {
                m_timer.Tick -= new EventHandler(m_timer_Tick);
                m_timer.Stop();
                m_timer.Dispose();
            }
            base.Dispose(disposing);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        #region 工ControlManager 的成员变量

        private ToolStripDropDownButton m_dropDownButtonHideNode;
        private ToolStripMenuItem m_toolStripMenuItemHideDatasource;
        private ToolStripMenuItem m_toolStripMenuItemHideMap;
        private ToolStripMenuItem m_toolStripMenuItemHideLayout;
        private ToolStripMenuItem m_toolStripMenuItemHideScene;
        private ToolStripMenuItem m_toolStripMenuItemHideResources;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton m_dropDownButtonQuery;
        private ToolStripMenuItem m_toolStripMenuItemWholeWord;
        private ToolStripMenuItem m_toolStripMenuItemCase;
        private ToolStripTextBox m_toolStripTextBoxQuery;
        private UILabel m_labelCount;
        private ToolStripButton m_toolStripButtonPre;
        private ToolStripButton m_toolStripButtonNext;

        /// <summary>
        /// 工作空间根节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuWorkspace
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Workspace];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Workspace] = value;
            }
        }

        /// <summary>
        /// 数据源集合根节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDatasources
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Datasources];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Datasources] = value;
            }
        }

        /// <summary>
        /// 数据源节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDatasource
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Datasource];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Datasource] = value;
            }
        }

        /// <summary>
        /// 数据集节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDataset
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Dataset];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Dataset] = value;
            }
        }

        /// <summary>
        /// 矢量数据集节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDatasetVector
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetVector];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetVector] = value;
            }
        }

        /// <summary>
        /// 属性表数据集节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDatasetTabular
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetTabular];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetTabular] = value;
            }
        }

        /// <summary>
        /// 影像数据集节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDatasetImage
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetImage];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetImage] = value;
            }
        }

        /// <summary>
        /// 栅格数据集节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDatasetGrid
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetGrid];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetGrid] = value;
            }
        }

        /// <summary>
        /// 拓扑数据集节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuDatasetTopology
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetTopology];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetTopology] = value;
            }
        }

        /// <summary>
        /// 地图集合节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuMaps
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps] = value;
            }
        }

        /// <summary>
        /// 地图节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuMap
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Map];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Map] = value;
            }
        }

        /// <summary>
        /// 布局集合节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayouts
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Layouts];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Layouts] = value;
            }
        }

        /// <summary>
        /// 布局节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayout
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Layout];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Layout] = value;
            }
        }

        /// <summary>
        /// 场景集合节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuScenes
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Scenes];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Scenes] = value;
            }
        }

        /// <summary>
        /// 场景节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuScene
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Scene];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Scene] = value;
            }
        }

        /// <summary>
        /// 资源节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuResources
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Resources];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Resources] = value;
            }
        }

        /// <summary>
        /// 点符号库节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuSymbolMarker
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.SymbolMarker];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.SymbolMarker] = value;
            }
        }

        /// <summary>
        /// 线型符号库节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuSymbolLine
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.SymbolLine];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.SymbolLine] = value;
            }
        }

        /// <summary>
        /// 填充符号库节点菜单
        /// </summary>
        public ContextMenuStrip ContextMenuSymbolFill
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.SymbolFill];
            }
            internal set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.SymbolFill] = value;
            }
        }

        internal ContextMenuStrip ContextMenuDatasetGroup
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetGroup];
            }
            set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetGroup] = value;
            }
        }

        internal ContextMenuStrip ContextMenuDatasetImageCollection
        {
            get
            {
                return this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetImageCollection];
            }
            set
            {
                this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetImageCollection] = value;
            }
        }

        delegate TreeNode GetNextNodeEventHandler();
        #endregion

        #region 工ControlManager 的方法

        /// <summary>
        /// 构建菜单
        /// </summary>
        private void BuildContextMenuStrip()
        {
            try
            {
                _ContextMenuManager contextMenuManager = Application.ActiveApplication.MainForm.ContextMenuManager as _ContextMenuManager;
                this.ContextMenuWorkspace = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuWorkspace"] as ContextMenuStrip;
                this.ContextMenuDatasources = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasources"] as ContextMenuStrip;
                this.ContextMenuDatasource = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasource"] as ContextMenuStrip;
                this.ContextMenuDataset = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDataset"] as ContextMenuStrip;
                this.ContextMenuDatasetVector = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasetVector"] as ContextMenuStrip;
                this.ContextMenuDatasetTabular = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasetTabular"] as ContextMenuStrip;
                this.ContextMenuDatasetImage = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasetImage"] as ContextMenuStrip;
                this.ContextMenuDatasetImageCollection = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasetImageCollection"] as ContextMenuStrip;
                this.ContextMenuDatasetGrid = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasetGrid"] as ContextMenuStrip;
                this.ContextMenuDatasetTopology = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasetTopology"] as ContextMenuStrip;
                this.ContextMenuMaps = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuMaps"] as ContextMenuStrip;
                this.ContextMenuMap = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuMap"] as ContextMenuStrip;
                this.ContextMenuLayouts = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuLayouts"] as ContextMenuStrip;
                this.ContextMenuLayout = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuLayout"] as ContextMenuStrip;
                this.ContextMenuScenes = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuScenes"] as ContextMenuStrip;
                this.ContextMenuScene = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuScene"] as ContextMenuStrip;
                this.ContextMenuResources = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuResources"] as ContextMenuStrip;
                this.ContextMenuSymbolMarker = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuSymbolMarker"] as ContextMenuStrip;
                this.ContextMenuSymbolLine = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuSymbolLine"] as ContextMenuStrip;
                this.ContextMenuSymbolFill = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuSymbolFill"] as ContextMenuStrip;
                this.ContextMenuDatasetGroup = contextMenuManager["SuperMap.Desktop.UI.WorkspaceControlManager.ContextMenuDatasetGroup"] as ContextMenuStrip;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除查找缓存，去除所有 TreeNode 对象的背景色
        /// </summary>
        public void ClearLastSearch()
        {
            if (m_searchedList.Count > 0)
            {
                foreach (TreeNode node in m_searchedList)
                {
                    ResumeNodeColor(node);
                }
            }
            this.m_searchedList.Clear();
            m_dicNodeDefaultColor.Clear();
            m_displayIndex = 0;
            m_labelCount.Visible = false;
            WorkspaceTree.SelectedNodes = null;
            WorkspaceTree.Invalidate();
        }

        /// <summary>
        /// 改变当前皮肤样式
        /// </summary>
        /// <param name="themeStyle">皮肤样式</param>
        internal void ChangeThemeStyle(ThemeStyle themeStyle)
        {
            try
            {
                this.m_themeStyle = themeStyle;
                if (themeStyle != null && themeStyle.PanelStyle != null && themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
                {
                    WorkspaceToolBar.BackColor = themeStyle.PanelStyle.ControlRenderer.ButtonColor1;
                }
                else
                {
                    WorkspaceToolBar.BackColor = Color.FromKnownColor(KnownColor.Control);
                }
                if (themeStyle != null && themeStyle.PanelStyle != null && themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.ControlStyle)
                {
                    this.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                    this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                    WorkspaceTree.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                    WorkspaceTree.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                }
                else
                {
                    this.Font = DefaultFont;
                    this.ForeColor = DefaultForeColor;
                    WorkspaceTree.ForeColor = DefaultForeColor;
                    WorkspaceTree.Font = DefaultFont;
                }
                WorkspaceTree.ItemHeight = MeasureHeight();
                ResetItems();
            }
            catch
            {
            }
        }

        internal bool IsCollectionItemsSelected()
        {
            bool isSelected = false;
            Dataset[] datasets = Application.ActiveDatasets;
            object[] objects = Application.ActiveObjects;
            if (datasets != null && datasets.Length == 1)
            {
                if (datasets[0].Type == DatasetType.ImageCollection || datasets[0].Type == DatasetType.GridCollection)
                {
                    if (objects != null && objects.Length > 0 && objects[0] is CollectionItemInfo)
                    {
                        isSelected = true;
                    }
                }
            }
            return isSelected;
        }

        #region 工Control 的初始化方法

        /// <summary>
        /// 初始化控件：资源
        /// </summary>
        private void Initilize()
        {
            try
            {
                InitializeToolBar();
                BuildContextMenuStrip();
                this.WorkspaceToolBar.Visible = true;
                WorkspaceTreeNodeFinderBar.Visible = false;
                this.m_dicNodeDefaultColor = new Dictionary<TreeNode, Color>();
                this.m_searchedList = new List<TreeNode>();
                // 初始化 m_timer
                m_timer = new Timer();
                m_timer.Interval = 500;
                this.m_timer.Tick += new EventHandler(m_timer_Tick);
                m_timer.Start();

                // 初始化 LabelCount
                m_labelCount = new UILabel();
                m_labelCount.Font = m_toolStripTextBoxQuery.Font;
                m_labelCount.ForeColor = System.Drawing.Color.Gray;
                m_labelCount.BackColor = m_toolStripTextBoxQuery.BackColor;
                m_toolStripTextBoxQuery.TextBox.Controls.Add(m_labelCount);
                m_labelCount.Cursor = Cursors.Arrow;

                // 订阅 WorkspaceTree 事件
                this.WorkspaceTree.NodesRefreshed += new EventHandler(WorkspaceTree_NodesRefreshed);
                this.WorkspaceTree.BeforeNodeContextMenuStripShow += new SuperMap.UI.BeforeNodeContextMenuStripShowEventHandler(WorkspaceTree_BeforeNodeContextMenuStripShow);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化工具条
        /// </summary>
        private void InitializeToolBar()
        {
            try
            {
                this.WorkspaceToolBar.SuspendLayout();
                this.WorkspaceToolBar.Items.Clear();
                this.WorkspaceToolBar.Items.AddRange(new ToolStripItem[] { m_dropDownButtonHideNode, toolStripSeparator1, m_dropDownButtonQuery, m_toolStripTextBoxQuery, m_toolStripButtonPre, m_toolStripButtonNext });
                this.WorkspaceToolBar.ResumeLayout(false);
                this.WorkspaceToolBar.PerformLayout();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                m_dropDownButtonHideNode.ToolTipText = ControlsResources.String_ToolBar_NodeSetting;
                m_toolStripMenuItemHideDatasource.Text = ControlsResources.String_ToolBar_HideDatasource;
                m_toolStripMenuItemHideMap.Text = ControlsResources.String_ToolBar_HideMap;
                m_toolStripMenuItemHideLayout.Text = ControlsResources.String_ToolBar_HideLayout;
                m_toolStripMenuItemHideScene.Text = ControlsResources.String_ToolBar_HideScene;
                m_toolStripMenuItemHideResources.Text = ControlsResources.String_ToolBar_HideResources;

                m_dropDownButtonQuery.ToolTipText = ControlsResources.String_ToolBar_QuerySetting;
                m_toolStripMenuItemWholeWord.Text = ControlsResources.String_ToolBar_MatchWholeWord;
                m_toolStripMenuItemCase.Text = ControlsResources.String_ToolBar_MatchCase;
                m_toolStripButtonPre.ToolTipText = ControlsResources.String_ToolBar_QueryPre;
                m_toolStripButtonNext.ToolTipText = ControlsResources.String_ToolBar_QueryNext;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重置工具条中部件的显示内容
        /// </summary>
        private void ResetItems()
        {
            try
            {
                if (this.WorkspaceToolBar.Items.Count > 0)
                {
                    foreach (ToolStripItem item in this.WorkspaceToolBar.Items)
                    {
                        if (item is ToolStripComboBox || item is ToolStripTextBox)
                        {
                            item.ForeColor = this.ForeColor;
                            item.Font = this.Font;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 测量 TreeNode 的高度
        /// </summary>
        private int MeasureHeight()
        {
            int height = WorkspaceTree.ItemHeight;
            try
            {
                int itemHeight = Font.Height + 1;
                if (itemHeight > WorkspaceTree.ImageList.ImageSize.Height + 1)
                {
                    height = itemHeight;
                }
                else
                {
                    height = WorkspaceTree.ImageList.ImageSize.Height + 1;
                }
            }
            catch
            {

            }
            return height;
        }

        #endregion

        #region 工具条 txtSearch

        /// <summary>
        /// 搜索 WorkspaceTree 并标记
        /// </summary>
        /// <param name="selectMode">搜索结果的行标记模式</param>
        /// <param name="isForced">是否强制重新搜索</param>
        private void Search(SearchSelectMode selectMode, bool isForced)
        {
            m_timer.Stop();

            if (WorkspaceTree != null)
            {
                if (!string.IsNullOrEmpty(m_toolStripTextBoxQuery.Text))
                {
                    List<TreeNode> list = new List<TreeNode>();
                    SearchChildNodes(WorkspaceTree.Nodes, m_toolStripTextBoxQuery.Text, ref list);

                    bool isSame = true;
                    if (!isForced)
                    {
                        if (list.Count == m_searchedList.Count)
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (!list[i].Equals(this.m_searchedList[i]))
                                {
                                    isSame = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            isSame = false;
                        }
                    }

                    if (isForced || !isSame)
                    {
                        ClearLastSearch();

                        m_searchedList.Clear();
                        m_searchedList.AddRange(list);

                        if (m_searchedList.Count > 0)
                        {
                            m_toolStripTextBoxQuery.BackColor = System.Drawing.SystemColors.Window;

                            foreach (TreeNode node in m_searchedList)
                            {
                                m_dicNodeDefaultColor.Add(node, node.BackColor);
                                MarkNodeColor(node);
                            }

                            switch (selectMode)
                            {
                                case SearchSelectMode.None:
                                    break;
                                case SearchSelectMode.SelectFirst:
                                    WorkspaceTree.SelectedNode = m_searchedList[0];
                                    break;
                            }
                        }
                        else
                        {
                            m_toolStripTextBoxQuery.BackColor = System.Drawing.Color.FromArgb(255, 180, 180);
                        }

                        if (this.m_searchedList.Count > 0)
                        {
                            m_toolStripTextBoxQuery.BackColor = System.Drawing.SystemColors.Window;
                            TreeNode currentNode = this.m_searchedList[this.m_displayIndex];
                            MarkNodeColor(currentNode);
                        }
                        else
                        {
                            m_toolStripTextBoxQuery.BackColor = System.Drawing.Color.FromArgb(255, 180, 180);
                        }
                    }
                }
                else
                {
                    m_toolStripTextBoxQuery.BackColor = System.Drawing.SystemColors.Window;
                }
                m_toolStripTextBoxQuery.Invalidate();
            }

            m_timer.Start();
        }

        /// <summary>
        /// 重置搜索，清除最近的搜索结果并清空搜索框内容
        /// </summary>
        private void ResetSearch()
        {
            this.ClearLastSearch();
            m_toolStripTextBoxQuery.Text = string.Empty;
        }

        /// <summary>
        /// 递归子节点
        /// </summary>
        private void SearchChildNodes(TreeNodeCollection collection, string filter, ref List<TreeNode> searchedList)
        {
            string text = string.Empty;
            foreach (TreeNode node in collection)
            {
                text = node.Text;
                if (MatchFilter(text, filter, m_toolStripMenuItemWholeWord.Checked, m_toolStripMenuItemCase.Checked))
                {
                    searchedList.Add(node);
                    if (node.Parent != null)
                    {
                        node.Parent.Expand();
                    }
                }
                SearchChildNodes(node.Nodes, filter, ref searchedList);
            }
        }

        /// <summary>
        /// 返回一个值，指示 text 是否符合由 filter、matchWholeWords、matchCase 设定的条件
        /// </summary>
        internal static bool MatchFilter(string text, string filter, bool matchWholeWords, bool matchCase)
        {
            if (!matchCase)
            {
                text = text.ToLower();
                filter = filter.ToLower();
            }
            if (matchWholeWords)
            {
                return text.Equals(filter, StringComparison.CurrentCulture);
            }
            return text.Contains(filter);
        }

        /// <summary>
        /// 恢复树节点的背景颜色为搜索标记状态之前的颜色
        /// </summary>
        private void ResumeNodeColor(TreeNode node)
        {
            node.BackColor = m_dicNodeDefaultColor[node];
        }

        /// <summary>
        /// 设置该 TreeNode 对象的颜色，表示它符合搜索条件
        /// </summary>
        private void MarkNodeColor(TreeNode node)
        {
            node.EnsureVisible();
            node.BackColor = Color.Yellow;
        }

        /// <summary>
        /// 将搜索到的结果循环移动到下一个
        /// </summary>
        private void MoveMarkerToNextNode(GetNextNodeEventHandler getNextNodeCallBack)
        {
            TreeNode currentNode = this.m_searchedList[this.m_displayIndex];
            ResumeNodeColor(currentNode);

            currentNode = getNextNodeCallBack();
            MarkNodeColor(currentNode);
            m_toolStripTextBoxQuery.Invalidate();
        }

        /// <summary>
        /// 获取当前搜索结果的下一个
        /// </summary>
        private TreeNode GetNextNode()
        {
            TreeNode currentNode = null;
            if (this.m_displayIndex < this.m_searchedList.Count - 1)
            {
                currentNode = this.m_searchedList[++this.m_displayIndex];
            }
            else if (this.m_displayIndex == this.m_searchedList.Count - 1)
            {
                this.m_displayIndex = 0;
                currentNode = this.m_searchedList[this.m_displayIndex];
            }
            return currentNode;
        }

        /// <summary>
        /// 获取当前搜索结果的上一个
        /// </summary>
        private TreeNode GetPrevNode()
        {
            TreeNode currentNode = null;
            if (this.m_displayIndex > 0)
            {
                currentNode = this.m_searchedList[--this.m_displayIndex];
            }
            else if (this.m_displayIndex == 0)
            {
                this.m_displayIndex = this.m_searchedList.Count - 1;
                currentNode = this.m_searchedList[this.m_displayIndex];
            }
            return currentNode;
        }

        #endregion

        #endregion

        #region 工事件处理

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.ChangeThemeStyle(this.m_themeStyle);
        }

        void _Toolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            this.ChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// 自动检测，如果搜索条件发生了改变，那么重新搜索
        /// </summary>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            Search(SearchSelectMode.None, false);
        }

        private void WorkspaceTree_NodesRefreshed(object sender, EventArgs e)
        {
            try
            {
                this.ResetSearch();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键菜单显示前事件
        /// </summary>
        private void WorkspaceTree_BeforeNodeContextMenuStripShow(object sender, SuperMap.UI.BeforeNodeContextMenuStripShowEventArgs e)
        {
            try
            {
                Dataset dataset = e.Node.GetData() as Dataset;
                if (dataset != null)
                {
                    switch (dataset.Type)
                    {
                        case DatasetType.Tabular:
                            e.ContextMenuStrip = this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetTabular];
                            break;
                        case DatasetType.Topology:
                            e.ContextMenuStrip = this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetTopology];
                            break;
                        case DatasetType.GridCollection:
                            e.ContextMenuStrip = this.WorkspaceTree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.DatasetGrid];
                            break;
                    }
                }
                ((e.ContextMenuStrip as _ContextMenu)).Build();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 单击 hideDatasources 按钮查看或隐藏数据源集合节点
        /// </summary>
        private void m_toolStripMenuItemHideDatasource_Click(object sender, EventArgs e)
        {
            try
            {
                this.DatasourcesNodeVisible = m_toolStripMenuItemHideDatasource.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击 hideMaps 按钮查看或隐藏地图集合节点
        /// </summary>
        private void m_toolStripMenuItemHideMap_Click(object sender, EventArgs e)
        {
            try
            {
                this.MapsNodeVisible = m_toolStripMenuItemHideMap.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击 hideLayouts 按钮查看或隐藏布局集合节点
        /// </summary>
        private void m_toolStripMenuItemHideLayout_Click(object sender, EventArgs e)
        {
            try
            {
                this.LayoutsNodeVisible = m_toolStripMenuItemHideLayout.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击 hideScenes 按钮查看或隐藏场景集合节点
        /// </summary>
        private void m_toolStripMenuItemHideScene_Click(object sender, EventArgs e)
        {
            try
            {
                this.ScenesNodeVisible = m_toolStripMenuItemHideScene.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemHideResources_Click(object sender, EventArgs e)
        {
            try
            {
                this.ResourcesNodeVisible = m_toolStripMenuItemHideResources.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripTextBoxQuery_Paint(object sender, PaintEventArgs e)
        {
            if (m_searchedList.Count > 0)
            {
                m_labelCount.Visible = true;
                m_labelCount.Text = string.Format(ControlsResources.String_Label_QueryResult, this.m_displayIndex + 1, m_searchedList.Count);
                m_labelCount.Location = new Point(m_toolStripTextBoxQuery.Width - m_labelCount.PreferredWidth, 2);
            }
            else
            {
                m_labelCount.Visible = false;
            }
        }

        private void m_toolStripTextBoxQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Search(SearchSelectMode.None, true);
            }
        }

        private void m_toolStripTextBoxQuery_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(m_toolStripTextBoxQuery.Text))
                {
                    m_toolStripTextBoxQuery.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripTextBoxQuery_LostFocus(object sender, EventArgs e)
        {
            Search(SearchSelectMode.None, true);
        }

        /// <summary>
        /// 定位下一个
        /// </summary>
        private void m_toolStripButtonNext_Click(object sender, EventArgs e)
        {
            if (m_searchedList.Count > 0)
            {
                MoveMarkerToNextNode(this.GetNextNode);
            }
        }

        /// <summary>
        /// 定位上一个
        /// </summary>
        private void m_toolStripButtonPre_Click(object sender, EventArgs e)
        {
            if (m_searchedList.Count > 0)
            {
                MoveMarkerToNextNode(this.GetPrevNode);
            }
        }
        #endregion

        #region 工代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceControlManager));
            this.m_dropDownButtonHideNode = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripMenuItemHideDatasource = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemHideMap = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemHideLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemHideScene = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemHideResources = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_dropDownButtonQuery = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripMenuItemWholeWord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCase = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripTextBoxQuery = new System.Windows.Forms.ToolStripTextBox();
            this.m_toolStripButtonPre = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // m_dropDownButtonHideNode
            // 
            this.m_dropDownButtonHideNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_dropDownButtonHideNode.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_ToolBar_Hide_16;
            this.m_dropDownButtonHideNode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemHideDatasource,
            this.m_toolStripMenuItemHideMap,
            this.m_toolStripMenuItemHideLayout,
            this.m_toolStripMenuItemHideScene,
            this.m_toolStripMenuItemHideResources});
            this.m_dropDownButtonHideNode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_dropDownButtonHideNode.Name = "m_dropDownButtonHideNode";
            this.m_dropDownButtonHideNode.Size = new System.Drawing.Size(29, 22);
            this.m_dropDownButtonHideNode.Text = "toolStripDropDownButton1";
            // 
            // m_toolStripMenuItemHideDatasource
            // 
            this.m_toolStripMenuItemHideDatasource.CheckOnClick = true;
            this.m_toolStripMenuItemHideDatasource.Checked = true;
            this.m_toolStripMenuItemHideDatasource.Name = "m_toolStripMenuItemHideDatasource";
            this.m_toolStripMenuItemHideDatasource.Size = new System.Drawing.Size(169, 22);
            this.m_toolStripMenuItemHideDatasource.Text = "HideDatasource";
            this.m_toolStripMenuItemHideDatasource.Click += new System.EventHandler(this.m_toolStripMenuItemHideDatasource_Click);
            // 
            // m_toolStripMenuItemHideMap
            // 
            this.m_toolStripMenuItemHideMap.CheckOnClick = true;
            this.m_toolStripMenuItemHideMap.Checked = true;
            this.m_toolStripMenuItemHideMap.Name = "m_toolStripMenuItemHideMap";
            this.m_toolStripMenuItemHideMap.Size = new System.Drawing.Size(169, 22);
            this.m_toolStripMenuItemHideMap.Text = "HideMap";
            this.m_toolStripMenuItemHideMap.Click += new System.EventHandler(this.m_toolStripMenuItemHideMap_Click);
            // 
            // m_toolStripMenuItemHideLayout
            // 
            this.m_toolStripMenuItemHideLayout.CheckOnClick = true;
            this.m_toolStripMenuItemHideLayout.Checked = true;
            this.m_toolStripMenuItemHideLayout.Name = "m_toolStripMenuItemHideLayout";
            this.m_toolStripMenuItemHideLayout.Size = new System.Drawing.Size(169, 22);
            this.m_toolStripMenuItemHideLayout.Text = "HideLayout";
            this.m_toolStripMenuItemHideLayout.Click += new System.EventHandler(this.m_toolStripMenuItemHideLayout_Click);
            // 
            // m_toolStripMenuItemHideScene
            // 
            this.m_toolStripMenuItemHideScene.CheckOnClick = true;
            this.m_toolStripMenuItemHideScene.Checked = true;
            this.m_toolStripMenuItemHideScene.Name = "m_toolStripMenuItemHideScene";
            this.m_toolStripMenuItemHideScene.Size = new System.Drawing.Size(169, 22);
            this.m_toolStripMenuItemHideScene.Text = "HideScene";
            this.m_toolStripMenuItemHideScene.Click += new System.EventHandler(this.m_toolStripMenuItemHideScene_Click);
            // 
            // m_toolStripMenuItemHideResources
            // 
            this.m_toolStripMenuItemHideResources.CheckOnClick = true;
            this.m_toolStripMenuItemHideResources.Checked = true;
            this.m_toolStripMenuItemHideResources.Name = "m_toolStripMenuItemHideResources";
            this.m_toolStripMenuItemHideResources.Size = new System.Drawing.Size(169, 22);
            this.m_toolStripMenuItemHideResources.Text = "HideResources";
            this.m_toolStripMenuItemHideResources.Click += new System.EventHandler(this.m_toolStripMenuItemHideResources_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_dropDownButtonQuery
            // 
            this.m_dropDownButtonQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_dropDownButtonQuery.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_ToolBar_Query_16;
            this.m_dropDownButtonQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemWholeWord,
            this.m_toolStripMenuItemCase});
            this.m_dropDownButtonQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_dropDownButtonQuery.Name = "m_dropDownButtonQuery";
            this.m_dropDownButtonQuery.Size = new System.Drawing.Size(29, 22);
            this.m_dropDownButtonQuery.Text = "toolStripDropDownButton3";
            // 
            // m_toolStripMenuItemWholeWord
            // 
            this.m_toolStripMenuItemWholeWord.CheckOnClick = true;
            this.m_toolStripMenuItemWholeWord.Name = "m_toolStripMenuItemMatchWhole";
            this.m_toolStripMenuItemWholeWord.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemWholeWord.Text = "MatchWhole";
            // 
            // m_toolStripMenuItemCase
            // 
            this.m_toolStripMenuItemCase.CheckOnClick = true;
            this.m_toolStripMenuItemCase.Name = "m_toolStripMenuItemMatchCase";
            this.m_toolStripMenuItemCase.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemCase.Text = "MatchCase";
            // 
            // m_toolStripTextBoxQuery
            // 
            this.m_toolStripTextBoxQuery.Name = "m_toolStripTextBoxQuery";
            this.m_toolStripTextBoxQuery.Size = new System.Drawing.Size(137, 25);
            this.m_toolStripTextBoxQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_toolStripTextBoxQuery_KeyDown);
            this.m_toolStripTextBoxQuery.Paint += new System.Windows.Forms.PaintEventHandler(this.m_toolStripTextBoxQuery_Paint);
            this.m_toolStripTextBoxQuery.GotFocus += new System.EventHandler(this.m_toolStripTextBoxQuery_GotFocus);
            this.m_toolStripTextBoxQuery.LostFocus += new System.EventHandler(this.m_toolStripTextBoxQuery_LostFocus);
            // 
            // m_toolStripButtonPre
            // 
            this.m_toolStripButtonPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPre.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_ToolBar_Pre_16;
            this.m_toolStripButtonPre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPre.Name = "m_toolStripButtonPre";
            this.m_toolStripButtonPre.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonPre.Text = "toolStripButton1";
            this.m_toolStripButtonPre.Click += new System.EventHandler(this.m_toolStripButtonPre_Click);
            // 
            // m_toolStripButtonNext
            // 
            this.m_toolStripButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonNext.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_ToolBar_Next_16;
            this.m_toolStripButtonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonNext.Name = "m_toolStripButtonNext";
            this.m_toolStripButtonNext.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonNext.Text = "toolStripButton2";
            this.m_toolStripButtonNext.Click += new System.EventHandler(this.m_toolStripButtonNext_Click);
            // 
            // WorkspaceControlManager
            // 
            this.Name = "WorkspaceControlManager";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
