/*
 * A docked panel that lists the 3D spatial analysis instances of each scene window in a
 * multi-select tree, with a toolbar and a right-click menu for working on them. m_analystInstances
 * maps each scene form to one instance collection per analysis type, and CurrentFormScene chooses
 * which scene the tree and the Current* properties refer to. Changing CurrentFormScene saves the
 * outgoing scene's tree selection in m_selectNodes, moves layer event registration, pauses or
 * closes results still showing from m_preAnalystInstances, and rebuilds the tree. Context menu
 * items hand off to the toolbar handlers, and errors are written to the application output.
 * CreateMemoryAnalystInstance builds an instance for the active scene without tying it to a tree
 * node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;


namespace SuperMap.Desktop
{
    internal partial class RealspaceSpatialAnalystControlsContainer : UIUserControl
    {
        #region 字段与属性

        #region 字段

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Multi-select tree whose SelectedNodes list the menu handlers read by index, often
        /// assuming a particular node kind at position 0.
        /// </summary>
        private SuperMap.Desktop.UI.MultiSelectTreeView m_treeViewInstances;
        private System.Windows.Forms.ToolStrip m_toolStripAnalyst;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Toolbar button that runs the analysis; its Click handler is wired in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExcute;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectRoute;
        /// <summary>
        /// Panel1 holds the tree and is the fixed panel, so resizing the control changes only
        /// Panel2's height.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_splitContainer;
        /// <summary>
        /// Toolbar button whose handler the context menu's save-barrier-point item calls directly.
        /// </summary>
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSaveBarrierPoint;

        /// <summary>
        /// 是否处于编辑状态
        /// </summary>
        bool m_isEdit;
        /// <summary>
        /// 编辑前分析实例
        /// </summary>
        List<RealspaceAnalystInstance> m_preAnalystInstances;
        /// <summary>
        /// 定位工具项
        /// </summary>
        ToolStripMenuItem m_toolstripItemLocateTo;
        /// <summary>
        /// 显示障碍物点工具项
        /// </summary>
        ToolStripMenuItem m_toolstripItemIsVisible;
        /// <summary>
        /// 删除工具项
        /// </summary>
        ToolStripMenuItem m_toolStripItemDelete;
        /// <summary>
        /// 重命名工具项
        /// </summary>
        ToolStripMenuItem m_toolStripItemRename;
        /// <summary>
        /// 导入工具项
        /// </summary>
        ToolStripMenuItem m_toolStripItemImport;
        /// <summary>
        /// 输出工具项
        /// </summary>
        ToolStripMenuItem m_toolStripItemExport;
        /// <summary>
        /// 保存障碍点
        /// </summary>
        ToolStripMenuItem m_toolstripItemSaveBarrierPoint;
        /// <summary>
        ///节点工具栏之间的分割线1
        /// </summary>
        ToolStripSeparator m_toolstripSeparator1;
        /// <summary>
        ///节点工具栏之间的分割线2
        /// </summary>
        ToolStripSeparator m_toolstripSeparator2;
        /// <summary>
        ///节点工具栏之间的分割线3
        /// </summary>
        ToolStripSeparator m_toolstripSeparator3;

        /// <summary>
        /// ContextMenuStrip of m_treeViewInstances
        /// </summary>
        private ContextMenuStrip m_contextMenuStrip;

        /// <summary>
        /// 选中的节点对应的分析实例
        /// </summary>
        Dictionary<IFormScene, List<TreeNode>> m_selectNodes;

        /// <summary>
        /// 内存数据集所在的临时数据源
        /// </summary>
        private Datasource m_memoryDatasource;
        /// <summary>
        /// 拖动鼠标时经过的节点
        /// </summary>
        private TreeNode m_dragOverNode;

        /// <summary>
        /// 各场景窗口中的分析实例
        /// </summary>
        private Dictionary<IFormScene, Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances>> m_analystInstances;

        /// <summary>
        /// 当前分析类型
        /// </summary>
        private RealspaceSpatialAnalystType m_currentAnalystType;

        #endregion

        #region 属性
        /// <summary>
        /// 当前的三维球
        /// </summary>
        private IFormScene m_currentFormScene;

        /// <summary>
        /// 当前场景窗口
        /// </summary>
        public IFormScene CurrentFormScene
        {
            // Returns the scene whose instances the tree currently shows; null means no scene, and
            // then the toolbar and split panel are hidden.
            get { return m_currentFormScene; }
            // The order of steps matters: the old scene's selection and events are handled while
            // m_currentFormScene still holds the old value, and only then is the new value stored.
            set
            {
                // A reference check, so assigning the same scene again does nothing: no tree
                // rebuild and no event re-registration.
                if (!ReferenceEquals(m_currentFormScene, value))
                {
                    // Checked toolbar state is cancelled only when moving to a real scene, not
                    // when the value is cleared to null.
                    if (value != null)
                    {
                        this.CancelCheckedState();  //若选中状态，则取消
                    }
                    // Saves the outgoing scene's tree selection so it can be looked up by scene
                    // later.
                    if (m_currentFormScene != null)
                    {
                        //保存当前SceneControl对应已选中的节点
                        if (m_selectNodes == null)
                        {
                            // Created lazily, the first time a non-null scene is switched away
                            // from.
                            m_selectNodes = new Dictionary<IFormScene, List<TreeNode>>();
                        }
                        // With nothing selected, any list saved earlier for this scene is left as
                        // it was, not cleared.
                        if (m_treeViewInstances.SelectedNodes != null && m_treeViewInstances.SelectedNodes.Count > 0)
                        {
                            // An existing entry is replaced by a new list, so nodes saved earlier
                            // for this scene are dropped rather than merged.
                            if (m_selectNodes.Keys.Contains(m_currentFormScene))
                            {
                                // Copies the nodes one by one, so later changes to the tree's
                                // SelectedNodes list do not alter the saved list.
                                m_selectNodes[m_currentFormScene] = new List<TreeNode>();
                                for (int i = 0; i < m_treeViewInstances.SelectedNodes.Count; i++)
                                {
                                    m_selectNodes[m_currentFormScene].Add(m_treeViewInstances.SelectedNodes[i]);
                                }
                            }
                            else
                            {
                                // First save for this scene adds its key before copying the nodes.
                                m_selectNodes.Add(m_currentFormScene, new List<TreeNode>());
                                for (int i = 0; i < m_treeViewInstances.SelectedNodes.Count; i++)
                                {
                                    m_selectNodes[m_currentFormScene].Add(m_treeViewInstances.SelectedNodes[i]);
                                }
                            }
                        }
                        // Layer events are unregistered for the old scene here and registered for
                        // the new one below, so only one scene is registered at a time.
                        this.RegistLayersEvent(false); //取消事件注册
                    }

                    // The first instance's type decides which class every entry is cast to with
                    // as, so the list is expected to hold instances of a single type.
                    if (null != m_preAnalystInstances && 0 < m_preAnalystInstances.Count)  //取得编辑前分析的一些信息
                    {
                        RealspaceAnalystInstance firstInstance = m_preAnalystInstances[0];
                        // Slope instances that still show slope info have it closed before the
                        // scene changes.
                        if (RealspaceSpatialAnalystType.Slope == firstInstance.AnalystType)  //如果是坡度坡向分析，关闭坡度坡向结果显示
                        {
                            foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                            {
                                // Disposed instances are skipped before any member of the cast
                                // instance is read.
                                if (!instance.IsDisposed && (instance as SlopeMapInstance).IsShowSlopInfo)
                                {
                                    (instance as SlopeMapInstance).CloseSlopInfo();
                                }
                            }
                        }
                        else if (RealspaceSpatialAnalystType.ViewShedDynamic == firstInstance.AnalystType)
                        {
                            foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                            {
                                // Dynamic viewshed playback still running is paused, not stopped,
                                // when leaving the scene.
                                if (!instance.IsDisposed && (instance as ViewShed3DDynamicInstance).IsPlaying)
                                {
                                    (instance as ViewShed3DDynamicInstance).Pause();
                                }
                            }
                        }
                        else if (RealspaceSpatialAnalystType.Flood == firstInstance.AnalystType)
                        {
                            foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                            {
                                // Flood animation still running is paused the same way.
                                if (!instance.IsDisposed && (instance as FloodInstance).IsPlaying)
                                {
                                    (instance as FloodInstance).Pause();
                                }
                            }
                        }
                        else if (RealspaceSpatialAnalystType.Shadow == firstInstance.AnalystType)
                        {
                            foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                            {
                                // Shadow instances are tested with their IsShowSlopInfo flag, and
                                // CloseShadowInfo is called on those where it is set.
                                if (!instance.IsDisposed && (instance as ShadowAnalystInstance).IsShowSlopInfo)
                                {
                                    (instance as ShadowAnalystInstance).CloseShadowInfo();
                                }
                            }
                        }
                    }
                    // Cleared on every real switch, even when it was null or empty, so the
                    // pre-edit snapshot is used only once.
                    m_preAnalystInstances = null;

                    // Stored only after the old-scene cleanup above, because that cleanup worked
                    // with the previous value.
                    m_currentFormScene = value;
                    if (m_currentFormScene != null)
                    {
                        // No registration is made for null, which matches the unregister step
                        // above that runs only for a non-null old scene.
                        this.RegistLayersEvent(true);
                    }
                    // Toolbar and split panel are shown only while a scene is set; the constructor
                    // applies the same rule.
                    this.m_toolStripAnalyst.Visible = (m_currentFormScene != null);
                    this.m_splitContainer.Visible = (m_currentFormScene != null);
                    // Rebuilds the tree for the newly current scene after the field and event
                    // registration are updated.
                    this.UpdataInstancesTree();
                }
            }
        }

        /// <summary>
        /// 当前窗口中的分析
        /// </summary>
        public Dictionary<IFormScene, Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances>> AnalystInstances
        {
            get
            {
                // Returns the live dictionary, so changes made by callers change this panel's
                // state.
                return m_analystInstances;
            }
        }

        /// <summary>
        /// 当前分析类型
        /// </summary>
        public RealspaceSpatialAnalystType CurrentAnalystType
        {
            // A plain field; setting it does not refresh the tree.
            get { return m_currentAnalystType; }
            set { m_currentAnalystType = value; }
        }

        /// <summary>
        /// Two-level lookup: scene first, then analysis type.
        /// </summary>
        public RealspaceAnalystInstances CurrentAnalystInstances
        {
            get
            {
                // The Dictionary indexer throws KeyNotFoundException if the current scene has no
                // entry, and ArgumentNullException if no scene is set.
                var analystInstances = m_analystInstances[m_currentFormScene];
                // Also throws if the current scene has no collection for m_currentAnalystType yet;
                // CreateMemoryAnalystInstance is one way such entries get created.
                return analystInstances[m_currentAnalystType];
            }
        }

        /// <summary>
        /// treeview当前选择分析
        /// </summary>
        public RealspaceAnalystInstance CurrentAnalystInstance
        {
            get
            {
                var analystInstances = m_analystInstances[m_currentFormScene];
                // Same lookup as CurrentAnalystInstances, then returns that collection's Current
                // instance.
                return analystInstances[m_currentAnalystType].Current;
            }
        }

        /// <summary>
        /// 坡向地形背景
        /// </summary>
        private RealspaceAnalystInstance m_instanceBackground;

        public RealspaceAnalystInstance InstanceBackground
        {
            // Plain field access with no side effects; used by slope analysis as its terrain
            // background.
            get { return m_instanceBackground; }
            set { m_instanceBackground = value; }
        }

        #endregion

        #endregion

        #region 事件处理

        /// <summary>
        /// 构造函数
        /// </summary>
        public RealspaceSpatialAnalystControlsContainer()
        {
            // Runs first because every later line uses controls the designer code creates.
            InitializeComponent();

            //初始化当前分析类型实例集合
            m_analystInstances = new Dictionary<IFormScene, Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances>>();

            this.InitializeResources();
            // Runs after m_analystInstances is assigned, so the dictionary already exists when the
            // tree is set up.
            this.InitInstancesTree();

            //右键菜单的菜单项
            m_toolstripItemLocateTo = new ToolStripMenuItem(SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenuItem_LocateTo);
            // The context menu items are built in code, not by the designer, and each gets one
            // Click handler here.
            m_toolstripItemLocateTo.Click += new EventHandler(m_toolstripItemLocateTo_Click);

            m_toolstripItemIsVisible = new ToolStripMenuItem(SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenuItem_IsVisible);
            m_toolstripItemIsVisible.Click += new EventHandler(m_toolstripItemIsVisible_Click);

            // Delete takes its text from the general toolbar resources, while the other items use
            // the spatial analyst resources.
            m_toolStripItemDelete = new ToolStripMenuItem(Resources.String_ToolBar_Delete);
            m_toolStripItemDelete.Click += new EventHandler(m_toolStripItemDelete_Click);

            m_toolStripItemRename = new ToolStripMenuItem(SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenuItem_Rename);
            m_toolStripItemRename.Click += new EventHandler(m_toolStripItemRename_Click);

            m_toolStripItemImport = new ToolStripMenuItem(SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenuItem_Import);
            m_toolStripItemImport.Click += new EventHandler(m_toolStripItemImport_Click);

            m_toolStripItemExport = new ToolStripMenuItem(SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenuItem_Export);
            m_toolStripItemExport.Click += new EventHandler(m_toolStripItemExport_Click);

            m_toolstripItemSaveBarrierPoint = new ToolStripMenuItem(SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenu_SaveBarrierPoint);
            m_toolstripItemSaveBarrierPoint.Click += new EventHandler(m_toolstripItemSaveBarrierPoint_Click);

            // Three separators are kept as fields so they can be placed between groups of menu
            // items.
            m_toolstripSeparator1 = new ToolStripSeparator();
            m_toolstripSeparator2 = new ToolStripSeparator();
            m_toolstripSeparator3 = new ToolStripSeparator();

            //注册MDI子窗体激活的事件
            (Application.ActiveApplication.MainForm as Form).MdiChildActivate += RealspaceSpatialAnalystControlsContainer_MdiChildActivate;
            //注册节点添加事件
            this.InstanceNodeAdded += RealspaceSpatialAnalystControlsContainer_InstanceNodeAdded;

            // m_currentFormScene is still null here, so the toolbar and split panel start hidden
            // until a scene is assigned.
            this.m_toolStripAnalyst.Visible = (m_currentFormScene != null);
            this.m_splitContainer.Visible = (m_currentFormScene != null);
        }

        /// <summary>
        /// 右键菜单的显示障碍物点
        /// </summary>
        private void m_toolstripItemIsVisible_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected nodes are expected to be target point children, and their parent
                // node supplies the sightline instance.
                SightlineInstance instance = (m_treeViewInstances.SelectedNodes[0].Parent as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                // The menu item's CheckState is the visibility flag: Checked means shown, and each
                // click flips it and applies the new state.
                if (m_toolstripItemIsVisible.CheckState == System.Windows.Forms.CheckState.Checked)    //选中状态切换为未选中,隐藏障碍物点
                {
                    this.m_toolstripItemIsVisible.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    // Uses the same index i for ActivePoints and SelectedNodes, so the selection
                    // must match the active points in order; for example, three active points need
                    // at least three selected nodes.
                    for (int i = 0; i < instance.ActivePoints.Count; i++)
                    {
                        instance.HideTargetPoint(instance.ActivePoints[i], m_treeViewInstances.SelectedNodes[i].Text);
                        // The image keys "Visible" and "UnVisible" are expected to exist in the
                        // tree's image list.
                        m_treeViewInstances.SelectedNodes[i].ImageKey = "UnVisible";
                        m_treeViewInstances.SelectedNodes[i].SelectedImageKey = "UnVisible";
                    }
                }
                else   //显示障碍物点
                {
                    this.m_toolstripItemIsVisible.CheckState = System.Windows.Forms.CheckState.Checked;
                    for (int i = 0; i < instance.ActivePoints.Count; i++)
                    {
                        instance.ShowTargetPoint(instance.ActivePoints[i], m_treeViewInstances.SelectedNodes[i].Text);
                        m_treeViewInstances.SelectedNodes[i].ImageKey = "Visible";
                        m_treeViewInstances.SelectedNodes[i].SelectedImageKey = "Visible";
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Only the stack trace is written to the output, not the exception message.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键菜单的保存障碍物点
        /// </summary>
        private void m_toolstripItemSaveBarrierPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes null sender and args, so the toolbar handler must not depend on either.
                this.m_toolStripButtonSaveBarrierPoint_Click(null, null);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键菜单的定位
        /// </summary>
        private void m_toolstripItemLocateTo_Click(object sender, EventArgs e)
        {
            //targetpoint定位
            if (m_treeViewInstances.SelectedNodes.Count == 1)
            {
                // Locating needs exactly one selected node; three node kinds are handled and any
                // other kind does nothing.
                if (m_treeViewInstances.SelectedNodes[0] is AnalystInstanceTreeNode)
                {
                    (m_treeViewInstances.SelectedNodes[0] as AnalystInstanceTreeNode).AnalystInstance.LocateTo();
                }
                else if (m_treeViewInstances.SelectedNodes[0] is AnalystTypeTreeNode && (m_treeViewInstances.SelectedNodes[0] as AnalystTypeTreeNode).AnalystType == RealspaceSpatialAnalystType.SkyLine)
                {
                    // A skyline type node keeps its instance in Tag, not in an AnalystInstance
                    // property.
                    RealspaceAnalystInstance instance = m_treeViewInstances.SelectedNodes[0].Tag as RealspaceAnalystInstance;
                    instance.LocateTo();
                }
                else if (m_treeViewInstances.SelectedNodes[0] is TargetPointTreeNode)
                {
                    // A target point locates its whole parent sightline instance, not the single
                    // point.
                    SightlineInstance instance = (m_treeViewInstances.SelectedNodes[0].Parent as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                    instance.LocateTo();
                }
            }
        }

        /// <summary>
        /// 右键菜单的输出
        /// </summary>
        private void m_toolStripItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Export reuses the toolbar handler, and exceptions it throws are caught here.
                this.m_toolStripButtonExport_Click(null, null);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键菜单的输入
        /// </summary>
        private void m_toolStripItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Import reuses the toolbar handler in the same way.
                this.m_toolStripButtonImport_Click(null, null);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键菜单的重命名
        /// </summary>
        private void m_toolStripItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Rename works on a single selection only, and only for instance or target point
                // nodes.
                if (m_treeViewInstances.SelectedNodes.Count == 1)
                {
                    if (this.m_treeViewInstances.SelectedNodes[0] is AnalystInstanceTreeNode || this.m_treeViewInstances.SelectedNodes[0] is TargetPointTreeNode)
                    {
                        // LabelEdit is switched on just before BeginEdit; the result is handled by
                        // the AfterLabelEdit handler wired in InitializeComponent.
                        m_treeViewInstances.LabelEdit = true;
                        this.m_treeViewInstances.SelectedNodes[0].BeginEdit();
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void m_toolStripItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion reuses the toolbar handler with null arguments.
                this.m_toolStripButtonDelete_Click(null, null);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// 创建内存分析实例，不用Treeview和AnalystInstance关联
        /// </summary>
        /// <param name="analystType">要创建的分析类型</param>
        public RealspaceAnalystInstance CreateMemoryAnalystInstance(RealspaceSpatialAnalystType analystType, string name)
        {
            // Stays null if any step below throws, so callers must handle a null result.
            RealspaceAnalystInstance instance = null;
            try
            {
                // Uses the application's active form, not CurrentFormScene; if that form is not a
                // scene, fc is null, TryGetValue throws ArgumentNullException, and the catch
                // returns null.
                IFormScene fc = Application.ActiveForm as IFormScene;
                RealspaceSpatialAnalystControl analystControl = this.GetAnalystControl(analystType);

                //查询当前3D球对应的分析实例
                RealspaceAnalystInstances analystInstances = null;
                Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances> list = null;
                // The per-scene map is created on first use, and FormClosed is subscribed only
                // then, so each scene form gets one subscription.
                if (!m_analystInstances.TryGetValue(fc, out list))
                {
                    list = new Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances>();
                    m_analystInstances.Add(fc, list);

                    (fc as Form).FormClosed += RealspaceSpatialAnalystControlsContainer_FormClosed;
                }
                // The collection for this analysis type is created lazily in the same way.
                if (!list.TryGetValue(analystType, out analystInstances))
                {
                    analystInstances = new RealspaceAnalystInstances(fc, analystType);
                    list.Add(analystType, analystInstances);
                }

                // The instance is created with an empty name.
                instance = analystInstances.CreateAnalystInstance("", analystControl, false);

                // Assigning the property runs all of the setter's switching steps, including the
                // tree rebuild.
                if (this.CurrentFormScene != fc)
                {
                    //切换当前场景窗口
                    CurrentFormScene = fc;
                }

                #region opdate
                //创建数据集
                if (instance is ViewShed3DDynamicInstance || instance is SightlineInstance)
                {
                    // Dynamic viewshed and sightline instances get a CAD dataset in the temporary
                    // memory datasource; an existing dataset named after the analysis type is
                    // looked up first and created only when the lookup returns null.
                    Datasource memoryDatasource = this.GetOrCreateTempDatasource();
                    instance.MemoryDataset = GetMemoryDatasetVector(memoryDatasource, _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystNameByType(instance.AnalystType), DatasetType.CAD);
                    if (null == instance.MemoryDataset)
                    {
                        instance.MemoryDataset = instance.CreateMemoryDataset(memoryDatasource, _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystNameByType(instance.AnalystType), DatasetType.CAD);
                    }

                    #region 探测分析时，获取内存数据源中对应的Layer3DDataset图层
                    // Sightline instances also need the scene layer that displays their memory
                    // dataset.
                    if (instance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                    {
                        Layer3DDataset tempLayer;
                        // Scans m_currentFormScene, which the switch above has already set to fc.
                        foreach (Layer3D layer in ((SceneControl)this.m_currentFormScene.SceneControl).Scene.Layers)
                        {
                            if (layer is Layer3DDataset)
                            {
                                tempLayer = layer as Layer3DDataset;
                                // A match needs both the same datasource and a dataset equal to
                                // the instance's memory dataset.
                                if (tempLayer.Dataset.Datasource == memoryDatasource && tempLayer.Dataset.Equals(instance.MemoryDataset))
                                {
                                    (instance as SightlineInstance).m_tempLayer = tempLayer;
                                    // Stops at the first match; if no layer matches, m_tempLayer
                                    // is not set.
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                // Set last, so a failure anywhere above leaves the previous analysis type
                // unchanged.
                this.m_currentAnalystType = analystType;
            }
            catch (System.Exception exception)
            {
                // Errors are only logged; the method then returns whatever instance was built so
                // far, or null.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return instance;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Standard designer dispose: the component container is released only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 31-pixel toolbar sits above a split container whose fixed top panel
        /// holds the tree filling it, and all toolbar and tree event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealspaceSpatialAnalystControlsContainer));
            this.m_treeViewInstances = new SuperMap.Desktop.UI.MultiSelectTreeView();
            this.m_toolStripAnalyst = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonExcute = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectRoute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSaveBarrierPoint = new System.Windows.Forms.ToolStripButton();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_toolStripAnalyst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_treeViewInstances
            // 
            this.m_treeViewInstances.BackColor = System.Drawing.SystemColors.Window;
            this.m_treeViewInstances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewInstances.HideSelection = false;
            this.m_treeViewInstances.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewInstances.Name = "m_treeViewInstances";
            this.m_treeViewInstances.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("m_treeViewInstances.SelectedNodes")));
            this.m_treeViewInstances.Size = new System.Drawing.Size(404, 225);
            this.m_treeViewInstances.TabIndex = 0;
            this.m_treeViewInstances.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeViewInstances_AfterLabelEdit);
            this.m_treeViewInstances.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeViewInstances_NodeMouseClick);
            this.m_treeViewInstances.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeViewInstances_NodeMouseDoubleClick);
            this.m_treeViewInstances.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeViewInstances_KeyDown);
            this.m_treeViewInstances.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_treeViewInstances_MouseClick);
            this.m_treeViewInstances.SelectedNodesChanged += new UI.MultiSelectTreeView.SelectedNodesChangedEventHandler(this.m_treeViewInstances_SelectedNodesChanged);
            // 
            // m_toolStripAnalyst
            // 
            this.m_toolStripAnalyst.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripAnalyst.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripAnalyst.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonExcute,
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonSelectRoute,
            this.toolStripSeparator1,
            this.m_toolStripButtonDelete,
            this.toolStripSeparator2,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport,
            this.m_toolStripButtonSaveBarrierPoint});
            this.m_toolStripAnalyst.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripAnalyst.Name = "m_toolStripAnalyst";
            this.m_toolStripAnalyst.Size = new System.Drawing.Size(404, 31);
            this.m_toolStripAnalyst.TabIndex = 0;
            this.m_toolStripAnalyst.Text = "toolStrip1";
            // 
            // m_toolStripButtonExcute
            // 
            this.m_toolStripButtonExcute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExcute.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExcute.Image")));
            this.m_toolStripButtonExcute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExcute.Name = "m_toolStripButtonExcute";
            this.m_toolStripButtonExcute.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExcute.Text = "Excute";
            this.m_toolStripButtonExcute.Click += new System.EventHandler(this.m_toolStripButtonExcute_Click);
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.CheckedChanged += new System.EventHandler(this.m_toolStripButtonAdd_CheckedChanged);
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonSelectRoute
            // 
            this.m_toolStripButtonSelectRoute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectRoute.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectRoute.Image")));
            this.m_toolStripButtonSelectRoute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectRoute.Name = "m_toolStripButtonSelectRoute";
            this.m_toolStripButtonSelectRoute.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectRoute.Text = "toolStripButton1";
            this.m_toolStripButtonSelectRoute.Click += new System.EventHandler(this.m_toolStripButtonSelectRoute_Click);
            this.m_toolStripButtonSelectRoute.CheckedChanged += new System.EventHandler(this.m_toolStripButtonSelectRoute_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Text = "Import";
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExport.Text = "Export";
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // m_toolStripButtonSaveBarrierPoint
            // 
            this.m_toolStripButtonSaveBarrierPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSaveBarrierPoint.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSaveBarrierPoint.Image")));
            this.m_toolStripButtonSaveBarrierPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSaveBarrierPoint.Name = "m_toolStripButtonSaveBarrierPoint";
            this.m_toolStripButtonSaveBarrierPoint.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSaveBarrierPoint.Text = "toolStripButton1";
            this.m_toolStripButtonSaveBarrierPoint.Click += new System.EventHandler(this.m_toolStripButtonSaveBarrierPoint_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 31);
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_treeViewInstances);
            this.m_splitContainer.Size = new System.Drawing.Size(404, 488);
            this.m_splitContainer.SplitterDistance = 225;
            this.m_splitContainer.TabIndex = 1;
            // 
            // RealspaceSpatialAnalystControlsContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.m_toolStripAnalyst);
            this.Name = "RealspaceSpatialAnalystControlsContainer";
            this.Size = new System.Drawing.Size(404, 519);
            this.Load += new System.EventHandler(this.RealspaceSpatialAnalystControlsContainer_Load);
            this.m_toolStripAnalyst.ResumeLayout(false);
            this.m_toolStripAnalyst.PerformLayout();
            this.m_splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region "SlopeAnalystControl"

        /// <summary>
        /// From here on, each field holds the control for one analysis type: slope, viewshed,
        /// contour map, flood, sightline, skyline, dynamic viewshed, shadow and profile.
        /// </summary>
        private SlopeAnalystControl m_slopeAnalystControl;

        #endregion

        #region "ViewShed"

        private ViewShed3DAnalystControl m_viewShed3DAnalystControl;

        #endregion

        #region ContourMap

        private ContourMapAnalystControl m_contourMapAnalystControl;

        #endregion

        #region Flood

        private FloodAnalystControl m_floodAnalystControl;

        #endregion

        #region "SightlineAnalyst"

        private SightlineAnalystControl m_sightlineAnalystControlNew;

        #endregion

        #region "SkyLineAnalyst"

        private SkylineAnalystControl m_skylineAnalystControl;

        #endregion

        #region "ViewShed3DDynamicAnalyst"

        /// <summary>
        /// Control for the dynamic viewshed type, whose instances the scene switch pauses while
        /// playing.
        /// </summary>
        private ViewShed3DDynamicAnalystControl m_viewShed3DDynamicAnalystControl;

        #endregion

        #region "ShadowAnalyst"

        /// <summary>
        /// Control for the shadow type, whose instances the scene switch may close the shadow info
        /// of.
        /// </summary>
        private ShadowAnalystControl m_shadowAnalystControl;

        #endregion

        #region "ProfileAnalyst"

        /// <summary>
        /// Control for the profile type.
        /// </summary>
        private ProfileAnalystControl m_profileAnalystControl;

        #endregion
    }
}
