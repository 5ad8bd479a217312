using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using WeightFieldInfo = SuperMap.Realspace.NetworkAnalyst.WeightFieldInfo;

namespace SuperMap.Desktop
{
    public partial class _AnalystParameter3D : UIUserControl
    {
        #region field

        /// <summary>
        /// Backing field for NetForm. It is null until a form is bound, and most handlers below
        /// dereference it without a check, so they rely on a form having been assigned first.
        /// </summary>
        private NetForm m_netForm = null;
        //所有的工具按钮中ContextMenu项 
        private ToolStripMenuItem3DCollection m_toolStripMenuItems;
        // TreeNode 节点的中 ImageList 类，方便指定 TreeNode[Selected]Image + Key
        private ImageList m_treeNodeImageList;
        // 进度条 form
        private FormProgressAsyn<NetAnalystResult3D> m_progressForm;
        //selection
        private Selection3D m_selection = null;
        /// <summary>
        /// Path guide settings dialog. It is created on the first Set click and then reused, so
        /// each later opening starts from the values the user chose before.
        /// </summary>
        private _FormPathGuideSetting pathguideSetting;
        #endregion field
        #region 飞行
        private bool m_start = false;
        /// <summary>
        /// The current path guide flight, built from the first route of a FindPath result. Each
        /// rebuild replaces it with a new PathGuide3D instead of reusing it. CheckToolbuttonEnable
        /// enables the flight buttons only while this is non-null.
        /// </summary>
        private PathGuide3D m_pathGuide = null;
        /// <summary>
        /// Guide model last chosen in the settings dialog. It starts as None and is passed to every
        /// new PathGuide3D, so rebuilt guides keep the user's choice.
        /// </summary>
        private PathGuideModel m_model = PathGuideModel.None;
        /// <summary>
        /// Flight duration handed to every new PathGuide3D. It starts at 30 and is replaced by the
        /// dialog's Suntime value when the settings are confirmed.
        /// </summary>
        private double m_flytime = 30;
        /// <summary>
        /// Loop flag from the settings dialog. Run copies it into the route's IsFlyingLoop, the Set
        /// handler turns it into PlayMode, and the time-position handler resets the Play button at
        /// the end of the animation only when it is false.
        /// </summary>
        private bool m_isLoop = false;
        /// <summary>
        /// Result cache for IsKmlLoad. When no active instance or scene is found, the property
        /// returns whatever value this held from the last successful scan.
        /// </summary>
        private bool m_isKmlLoad = false;
        #endregion

        /// <summary>
        /// BindSourceData
        /// </summary>
        internal NetForm NetForm
        {
            get
            {
                return this.m_netForm;
            }
            // Every assignment, including null and a repeat of the same form, first empties the
            // combo box and tree, disables the five main buttons and hides the flight buttons. No
            // state from the previous form survives into the new binding.
            set
            {
                // clear
                this.m_comboBoxNetInstances.Items.Clear();
                this.m_treeViewParameter.Nodes.Clear();
                this.m_toolStripButtonAddStop.Enabled = false;
                this.m_toolStripButtonMoveStop.Enabled = false;
                this.m_toolStripButtonRun.Enabled = false;
                this.m_toolStripButtonSetting.Enabled = false;
                this.m_toolStripButtonRemove.Enabled = false;
                this.m_toolStripSeparator.Visible = false;
                this.m_toolStripButtonPlay.Visible = false;
                this.m_toolStripButtonDele.Visible = false;
                this.m_toolStripButtonSet.Visible = false;
                // update
                this.m_netForm = value;
                // A null form leaves the control in the cleared, disabled state set above.
                if (this.m_netForm != null)
                {
                    // Instances are listed only when the active 3D layer and its instance
                    // collection exist. The layer-removed and active-layer-changed subscriptions
                    // below sit outside this check, so a layer activated later can still fill the
                    // control.
                    if (this.m_netForm.ActiveNetLayer3D != null && this.m_netForm.ActiveNetLayer3D.NetInstances != null)
                    {
                        foreach (NetInstance3D instance in this.m_netForm.ActiveNetLayer3D.NetInstances)
                        {
                            this.m_comboBoxNetInstances.Items.Add(instance.Name);
                        }
                        // Stops any running flight and removes the "Pathguide" KML layer from the
                        // active scene before the new form's instances are shown.
                        this.ClearGuideModel();
                        // The active instance, tree and enabled buttons are set up only when the
                        // layer has at least one instance. With an empty layer the buttons stay
                        // disabled and the tree stays empty.
                        if (this.m_comboBoxNetInstances.Items.Count.Equals(0) == false)
                        {
                            // The combo text is set from the layer's active instance instead of an
                            // index. When the layer has none, its first instance becomes active.
                            if (this.ActiveNetInstance == null)
                            {
                                this.ActiveNetInstance = this.m_netForm.ActiveNetLayer3D.NetInstances[0];
                            }
                            this.m_comboBoxNetInstances.Text = this.ActiveNetInstance.Name;
                            // The tree is built from scratch for the chosen instance, including
                            // the image list that holds per-element result icons.
                            this.UpdateTree(true);
                            this.m_toolStripButtonAddStop.Enabled = true;
                            this.m_toolStripButtonMoveStop.Enabled = true;
                            this.m_toolStripButtonRun.Enabled = true;
                            this.m_toolStripButtonSetting.Enabled = true;
                            this.m_toolStripButtonRemove.Enabled = true;
                            // These run after the five buttons are enabled, so
                            // CheckToolbuttonEnable can switch MoveStop back off for any instance
                            // type other than FindPath and set the flight buttons from the current
                            // guide.
                            CheckToolbuttonVisible();
                            CheckToolbuttonEnable();
                        }
                        // Each handler is removed before it is added. Delegates built from the
                        // same target and method compare equal, so binding the same form again
                        // leaves exactly one subscription instead of two.
                        this.m_netForm.Closed -= new EventHandler(m_netForm_Closed);
                        this.m_netForm.Closed += new EventHandler(m_netForm_Closed);
                        // Closing the network dataset leads to NetDataset_Closed, which removes
                        // every instance from the control.
                        this.m_netForm.ActiveNetLayer3D.NetEnvironment.NetDataset.Closed -= new DatasetClosedEventHandler(NetDataset_Closed);
                        this.m_netForm.ActiveNetLayer3D.NetEnvironment.NetDataset.Closed += new DatasetClosedEventHandler(NetDataset_Closed);

                        // Keeps the AddStop and MoveStop check states following the form's edit
                        // action after binding.
                        this.m_netForm.EditActionChanged -= new NetForm.EditActionChangedHander(m_netForm_EditActionChanged);
                        this.m_netForm.EditActionChanged += new NetForm.EditActionChangedHander(m_netForm_EditActionChanged);
                        // The disables at the top of the setter fire
                        // toolStripButton_EnabledChanged, which unchecks a button whenever it goes
                        // from enabled to disabled. That leaves both buttons unchecked here in the
                        // normal case, so only the button matching the form's current EditAction
                        // ends up checked.
                        if (this.m_netForm.EditAction == NetworkEditAction.None)
                        {
                            this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
                            this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
                        }
                        else if (this.m_netForm.EditAction == NetworkEditAction.AddPoint)
                        {
                            this.m_toolStripButtonAddStop.CheckState = CheckState.Checked;
                        }
                        else if (this.m_netForm.EditAction == NetworkEditAction.MovePoint)
                        {
                            this.m_toolStripButtonMoveStop.CheckState = CheckState.Checked;
                        }
                    }
                    // Both layer-level subscriptions are made whenever a non-null form is bound,
                    // using the same remove-then-add pattern to avoid duplicates.
                    this.m_netForm.NetLayer3DRemoved -= new NetForm.NetLayer3DRemovedHandler(m_netForm_NetLayerRemoved);
                    this.m_netForm.NetLayer3DRemoved += new NetForm.NetLayer3DRemovedHandler(m_netForm_NetLayerRemoved);

                    this.m_netForm.ActiveNetLayer3DChanged -= new NetForm.ActiveNetLayer3DChangedHandler(m_netForm_ActiveNetLayerChanged);
                    this.m_netForm.ActiveNetLayer3DChanged += new NetForm.ActiveNetLayer3DChangedHandler(m_netForm_ActiveNetLayerChanged);
                }
            }
        }
        /// <summary>
        /// 当场景中的 NetLayer 移除时删除其 NetInstances
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_netForm_NetLayerRemoved(object sender, NetForm.NetLayer3DEventArgs e)
        {
            try
            {
                if (e.NetLayer != null)
                {
                    // Walks the removed layer's instances from last to first because
                    // RemoveNetInstance(instance) takes each one out of this same collection. With
                    // three instances the loop visits indexes 2, 1 and 0, and each index is still
                    // valid when it is reached; a forward loop would skip every second one.
                    for (int i = e.NetLayer.NetInstances.Count - 1; i >= 0; i--)
                    {
                        this.RemoveNetInstance(e.NetLayer.NetInstances[i]);
                    }
                    // When the removed layer is the form's active layer, no instance remains to
                    // act on, so the edit, run, setting and remove buttons are disabled.
                    if (e.NetLayer.Equals(this.m_netForm.ActiveNetLayer))
                    {
                        this.m_toolStripButtonAddStop.Enabled = false;
                        this.m_toolStripButtonMoveStop.Enabled = false;
                        this.m_toolStripButtonRun.Enabled = false;
                        this.m_toolStripButtonSetting.Enabled = false;
                        this.m_toolStripButtonRemove.Enabled = false;
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are written to the application output as a stack trace and swallowed,
                // so the event source keeps running. Most handlers in this control follow the same
                // pattern.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Rebuilds the combo box and tree for a newly activated network layer. Everything is first
        /// cleared and disabled, then filled again only if the new layer has instances.
        /// </summary>
        private void m_netForm_ActiveNetLayerChanged(object sender, NetForm.ActiveNetLayer3DChangedEventArgs e)
        {
            try
            {
                this.m_comboBoxNetInstances.Items.Clear();
                this.m_treeViewParameter.Nodes.Clear();
                this.m_toolStripButtonAddStop.Enabled = false;
                this.m_toolStripButtonMoveStop.Enabled = false;
                this.m_toolStripButtonRun.Enabled = false;
                this.m_toolStripButtonSetting.Enabled = false;
                this.m_toolStripButtonRemove.Enabled = false;
                if (e.ActivedNetLayer != null)
                {
                    // The previously active layer's instance gets UpdateTempDatasets(false) before
                    // the new one gets UpdateTempDatasets(true) below, the same false-then-true
                    // pairing ChangeActiveNetInstance uses when switching instances.
                    if (e.DeactivedNetLayer != null && e.DeactivedNetLayer.ActiveNetInstance != null)
                    {
                        e.DeactivedNetLayer.ActiveNetInstance.UpdateTempDatasets(false);
                    }
                    // Combo items are instance names, and later lookups find instances by matching
                    // combo text against these names.
                    foreach (NetInstance3D instance in e.ActivedNetLayer.NetInstances)
                    {
                        this.m_comboBoxNetInstances.Items.Add(instance.Name);
                    }
                    if (this.m_comboBoxNetInstances.Items.Count.Equals(0) == false)
                    {
                        if (e.ActivedNetLayer.ActiveNetInstance != null)
                        {
                            this.m_comboBoxNetInstances.Text = this.ActiveNetInstance.Name;
                            this.ActiveNetInstance = e.ActivedNetLayer.ActiveNetInstance;
                        }
                        else
                        {
                            // When the new layer has no active instance, the first combo item and
                            // the first instance are chosen together, so the combo index and the
                            // active instance agree.
                            this.m_comboBoxNetInstances.SelectedIndex = 0;
                            this.ActiveNetInstance = e.ActivedNetLayer.NetInstances[0];
                        }
                        this.m_toolStripButtonAddStop.Enabled = true;
                        this.m_toolStripButtonMoveStop.Enabled = true;
                        this.m_toolStripButtonRun.Enabled = true;
                        this.m_toolStripButtonSetting.Enabled = true;
                        this.m_toolStripButtonRemove.Enabled = true;
                        // Only the chosen instance's temporary datasets are switched on, after the
                        // buttons are enabled.
                        this.ActiveNetInstance.UpdateTempDatasets(true);
                    }
                }
                // The form's element selection is cleared before the tree is rebuilt, so no
                // selection from the old layer stays in the scene.
                this.m_netForm.ClearSelectedElements();
                this.SaveNetInstanceState();
                this.UpdateTree(true);
                // The form is refreshed, then the scene-specific tips text is set; the cast
                // assumes the bound form is a NetFormScene.
                this.m_netForm.Refresh();
                (this.NetForm as NetFormScene).SetTipsText();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
     
        /// <summary>
        /// Keeps the two edit buttons behaving as a pair in step with the form's EditAction: each
        /// mode checks its own button and unchecks the other, and None unchecks both. Any other
        /// action value leaves both states as they are.
        /// </summary>
        void m_netForm_EditActionChanged(object sender, NetForm.EditActionChangedEventArgs e)
        {
            if (e.EditAction == NetworkEditAction.None)
            {
                this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
                this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
            }
            else if (e.EditAction == NetworkEditAction.AddPoint)
            {
                this.m_toolStripButtonAddStop.CheckState = CheckState.Checked;
                this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
            }
            else if (e.EditAction == NetworkEditAction.MovePoint)
            {
                this.m_toolStripButtonMoveStop.CheckState = CheckState.Checked;
                this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
            }
        }
        /// <summary>
        /// The active instance lives on the form's active 3D layer; this property is only a
        /// pass-through to it.
        /// </summary>
        internal NetInstance3D ActiveNetInstance
        {
            get
            {
                // Returns null when no form is bound or the form has no active 3D layer, so
                // callers can use a null check as the "nothing to work on" test.
                if (this.m_netForm != null && this.m_netForm.ActiveNetLayer3D != null)
                {
                    return this.m_netForm.ActiveNetLayer3D.ActiveNetInstance;
                }
                return null;
            }
            // The setter needs a bound form with an active 3D layer, since it writes to that layer
            // before any check.
            set
            {
                this.m_netForm.ActiveNetLayer3D.ActiveNetInstance = value;
                // Assigning null only clears the layer's active instance; buttons and
                // subscriptions are left as they are.
                if (value != null)
                {
                    // For CheckLoops instances the AddStop, MoveStop and Setting buttons are
                    // disabled; every other type enables them.
                    if (value.InstanceType == Instance3DType.CheckLoops)
                    {
                        this.m_toolStripButtonAddStop.Enabled = false;
                        this.m_toolStripButtonMoveStop.Enabled = false;
                        this.m_toolStripButtonSetting.Enabled = false;
                    }
                    else
                    {
                        this.m_toolStripButtonAddStop.Enabled = true;
                        this.m_toolStripButtonMoveStop.Enabled = true;
                        this.m_toolStripButtonSetting.Enabled = true;
                    }
                    // Run and Remove are enabled for any non-null instance, whatever its type.
                    this.m_toolStripButtonRun.Enabled = true;
                    this.m_toolStripButtonRemove.Enabled = true;
                    // Each element event handler is removed before it is added, so activating the
                    // same instance again keeps a single subscription. These events drive tree
                    // updates for added, removed and selected elements.
                    value.ElementAdded -= new NetInstance3D.ElementAddedHandler(NetElements_ElementAdded);
                    value.ElementAdded += new NetInstance3D.ElementAddedHandler(NetElements_ElementAdded);
                    value.ElementRemoved -= new NetInstance3D.ElementRemovedHandler(NetElements_ElementRemoved);
                    value.ElementRemoved += new NetInstance3D.ElementRemovedHandler(NetElements_ElementRemoved);
                    value.ElementSelectChanged -= new NetInstance3D.SelectChangedHandler(ActiveNetInstance_ElementSelectChanged);
                    value.ElementSelectChanged += new NetInstance3D.SelectChangedHandler(ActiveNetInstance_ElementSelectChanged);
                }
            }
        }

        /// <summary>
        /// 初始化节点图标样式图片集合
        /// </summary>
        private void InitializeImageList()
        {
            // 初始化图标集合
            this.m_treeNodeImageList.Images.Clear();
            // Images are keyed by the Element3DType name, so UpdateNodeImage can use
            // ElementType.ToString() directly as a node's ImageKey. Clearing first lets UpdateTree
            // call this again and drop the per-element images that UpdateNodeImage adds under
            // element IDs.
            this.m_treeNodeImageList.Images.Add(Element3DType.Stop.ToString(), NetworkAnalystResources.Stop);
            this.m_treeNodeImageList.Images.Add(Element3DType.Service.ToString(), NetworkAnalystResources.ServiceStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.Event.ToString(), NetworkAnalystResources.EventStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.MTSPCenter.ToString(), NetworkAnalystResources.CenterStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.MTSPGoal.ToString(), NetworkAnalystResources.GoalStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.TSPBegin.ToString(), NetworkAnalystResources.BeginStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.TSPEnd.ToString(), NetworkAnalystResources.EndStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.TSPBeginandEnd.ToString(), NetworkAnalystResources.BeginandendStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.TSPMiddle.ToString(), NetworkAnalystResources.MiddleStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.BarrierStop.ToString(), NetworkAnalystResources.BarrierStop);
            // String keys used elsewhere: the expand and collapse handlers switch root nodes
            // between "ParentClosed3D" and "ParentOpened3D", and UpdateNodeImage assigns
            // "FixedCenter" to Center elements.
            this.m_treeNodeImageList.Images.Add("ParentClosed3D", NetworkAnalystResources.ParentClosed3D);
            this.m_treeNodeImageList.Images.Add("ParentOpened3D", NetworkAnalystResources.ParentOpened3D);
            this.m_treeNodeImageList.Images.Add("OptionalCenter", NetworkAnalystResources.OptionalCenter);
            this.m_treeNodeImageList.Images.Add("FixedCenter", NetworkAnalystResources.FixedCenter);
            this.m_treeNodeImageList.Images.Add(Element3DType.ResultRegion.ToString(), NetworkAnalystResources.DatasetRegion);
            this.m_treeNodeImageList.Images.Add(Element3DType.ResultPoint.ToString(), NetworkAnalystResources.ResultPoint);
            this.m_treeNodeImageList.Images.Add(Element3DType.ResultLine.ToString(), NetworkAnalystResources.ResultLine);

            // The begin and end edge types reuse the begin and end stop bitmaps under their own
            // keys.
            this.m_treeNodeImageList.Images.Add(Element3DType.BeginStop.ToString(), NetworkAnalystResources.BeginStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.EndStop.ToString(), NetworkAnalystResources.EndStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.BeginEdge.ToString(), NetworkAnalystResources.BeginStop);
            this.m_treeNodeImageList.Images.Add(Element3DType.EndEdge.ToString(), NetworkAnalystResources.EndStop);
        }
        /// <summary>
        /// _AnalystParameter Construct
        /// </summary>
        public _AnalystParameter3D()
        {
            // InitializeComponent must run first because it creates the buttons, tree and combo
            // box that InitializeResources and the rest of the constructor use.
            this.InitializeComponent();
            this.InitializeResources();
            this.m_netForm = null;
            this.m_toolStripButtonAddStop.Enabled = false;
            this.m_toolStripButtonMoveStop.Enabled = false;
            this.m_toolStripButtonRun.Enabled = false;
            this.m_toolStripButtonSetting.Enabled = false;
            this.m_toolStripButtonRemove.Enabled = false;
            // The workspace datasource subscription is made once for the control's lifetime;
            // Datasources_Closed clears all instances when the network's datasource or the
            // temporary data datasource closes.
            Application.ActiveApplication.Workspace.Datasources.Closed += new DatasourceClosedEventHandler(Datasources_Closed);

            // Only AddStop and MoveStop get this handler, so disabling either of them also
            // unchecks it and a disabled edit button never shows as active.
            this.m_toolStripButtonAddStop.EnabledChanged += new EventHandler(toolStripButton_EnabledChanged);
            this.m_toolStripButtonMoveStop.EnabledChanged += new EventHandler(toolStripButton_EnabledChanged);

            // Together these gray out the selected nodes while the tree is unfocused and restore
            // normal backgrounds when focus returns.
            this.m_treeViewParameter.GotFocus += new EventHandler(m_treeViewParameter_GotFocus);
            this.m_treeViewParameter.LostFocus += new EventHandler(m_treeViewParameter_LostFocus);
            // 树图标设置
            this.m_treeNodeImageList = new ImageList();
            // The image list must be filled and assigned before any tree node is created, since
            // nodes refer to images by key.
            this.InitializeImageList();
            this.m_treeViewParameter.ImageList = this.m_treeNodeImageList;
            //右键菜单选项
            this.m_treeViewParameter.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_treeViewParameter_NodeMouseClick);
            // Menu items are created once and shared. GetToolStripMenuItems picks them from this
            // collection by ToolStripMenuItem3DType and changes their Enabled and Checked values
            // each time the context menu is opened. Each item is given this control at
            // construction.
            this.m_toolStripMenuItems = new ToolStripMenuItem3DCollection();
            this.m_toolStripMenuItems.Add(new ImportToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new ExportToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new RemoveToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new RenameToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new MoveUpToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new MoveDownToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new MoveToStartToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new MoveToEndToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new SaveResultToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new CreateNodeAnimationToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new CenterManagerToolStripMenuItem3D(this));
            this.m_toolStripMenuItems.Add(new AddPointsToolStripMenuItem3D(this));
            // This overrides the false value set by InitializeComponent, so the built-in highlight
            // disappears when the tree loses focus; the LostFocus handler paints its own gray
            // background instead.
            this.m_treeViewParameter.HideSelection = true;
            
        }

        #region TreeView 右键菜单选项事件 流程

        /// <summary>
        /// 右键点击查看 响应 的 Element3D
        /// </summary>
        private void m_treeViewParameter_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 节点（父节点点）
            if(e.Node.Parent !=null)
            {
                // Clicking a child node hands off to selectNode, which mirrors the tree selection
                // into the scene layer selections.
                selectNode();
                return;
            }
            // Clicking a root node clears selections on the layers of every root, not only the
            // clicked one. Each root's Tag is expected to be a NetElement3D, and its element type
            // picks the temporary dataset whose layer is cleared.
            foreach( TreeNode n in m_treeViewParameter.Nodes)
            {
                NetElement3D elment = n.Tag as NetElement3D;
                //获取节点对应数据集
                DatasetVector tempDataset = this.ActiveNetInstance.GetTempDataset(elment.ElementType);
                //通过数据集获取图层 结果图层为空 属于正常现象
                Layer3D m_layer = this.NetForm.GetLayer(tempDataset) as Layer3D;
                //判断图层不为空，并进行selection的清除
                if (m_layer != null)
                {
                    // The network layer and node layer selections are cleared only when some
                    // element layer had a non-empty selection; if none had one, those two are left
                    // as they are.
                    if (m_layer.Selection != null && m_layer.Selection.Count > 0)
                    {
                        m_layer.Selection.Clear();
                        this.ActiveNetInstance.NetLayer.Layer.Selection.Clear();
                        this.m_netForm.GetNodeLayer<Layer3D>().Selection.Clear();
                    }
                }
            }
            // The form's own selected elements are cleared and the weight geometry display is
            // updated whether or not any layer selection was cleared.
            m_netForm.ClearSelectedElements();
            this.m_netForm.ShowUpdateWeightGeo();

        }
        private void m_treeViewParameter_GotFocus(object sender, EventArgs e)
        {
            // Only two levels are reset, roots and their direct children, which matches the depth
            // UpdateTree builds.
            foreach (TreeNode parentNode in this.m_treeViewParameter.Nodes)
            {
                parentNode.BackColor = Color.Empty;
                foreach (TreeNode childNode in parentNode.Nodes)
                {
                    childNode.BackColor = Color.Empty;
                    continue;
                }
            }
        }
        private void m_treeViewParameter_LostFocus(object sender, EventArgs e)
        {
            // Gray (200, 200, 200) marks every selected node while the tree is unfocused; GotFocus
            // puts Color.Empty back.
            foreach (TreeNode tn in this.m_treeViewParameter.SelectedNodes)
            {
                tn.BackColor = Color.FromArgb(200, 200, 200);
            }
        }
        private void toolStripButton_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton button = sender as ToolStripButton;
                // Unchecks a button when it becomes disabled; enabling it leaves the check state
                // untouched.
                if (button.Enabled == false)
                {
                    button.Checked = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public override void Refresh()
        {
            // Rebuilds the combo items from the active layer and fully rebuilds the tree. The base
            // control's Refresh is not called here, so this refreshes content, not painting.
            try
            {
                if (this.m_netForm != null && this.ActiveNetInstance != null)
                {
                    // Nothing is cleared when no form or no active instance is present.
                    this.m_comboBoxNetInstances.Items.Clear();
                    foreach (NetInstance3D instance in this.m_netForm.ActiveNetLayer3D.NetInstances)
                    {
                        this.m_comboBoxNetInstances.Items.Add(instance.Name);
                    }
                    this.m_comboBoxNetInstances.Text = this.ActiveNetInstance.Name;
                    this.UpdateTree(true);
                }
            }
            catch (System.Exception exception)
            {
                // Failures here are reported with their message as a failure, not as a stack
                // trace.
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Fail);
            }
        }

        /// <summary>
        /// Work delegate that Run passes to the progress form's DoWork. It returns the instance's
        /// result, or null when nothing ran or an exception was caught.
        /// </summary>
        internal NetAnalystResult3D DoAnalyse()
        {
            NetAnalystResult3D result = null;
            try
            {
                if (this.m_netForm != null && this.ActiveNetInstance != null)
                {
                    // Progress is reset to 0 before the step handler is attached, so the first
                    // reported step starts from an empty bar.
                    this.ActiveNetInstance.ProgressPercent = 0;
                    
                    // Stepped and RunFinished are attached only for the run and detached in the
                    // finally block, so progress goes to the current progress form only while this
                    // analysis runs.
                    this.ActiveNetInstance.Stepped -= new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
                    this.ActiveNetInstance.Stepped += new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
                    this.ActiveNetInstance.RunFinished -= new EventHandler(ActiveNetInstance_RunFinished);
                    this.ActiveNetInstance.RunFinished += new EventHandler(ActiveNetInstance_RunFinished);
                    NetEnvironment3D environment = this.ActiveNetInstance.NetLayer.NetEnvironment;
                    SuperMap.Realspace.NetworkAnalyst.TransportationAnalystParameter3D transportationParam = this.ActiveNetInstance.Parameter.TransportationAnalystParameter;
                    // The first weight field of the network environment is used as the weight.
                    // With no weight fields, the parameter's WeightName keeps whatever value it
                    // already held.
                    if (environment.WeightFieldInfos.Count > 0)
                    {
                        transportationParam.WeightName = environment.WeightFieldInfos[0].Name;
                    }
                    // Edges, nodes, routes and stop indexes are all requested; the path guide
                    // later reads Routes[0] from this result.
                    transportationParam.IsEdgesReturn = true;
                    transportationParam.IsNodesReturn = true;
                    transportationParam.IsRoutesReturn = true;
                    transportationParam.IsStopIndexesReturn = true;
                    // Unavailable indexes are asked for only in FindConnectedElement and
                    // FindClosestElement instances.
                    bool isUnAvaiLableIndexReturn = false;
                    if (this.ActiveNetInstance.InstanceType == Instance3DType.FindConnectedElement || this.ActiveNetInstance.InstanceType == Instance3DType.FindClosestElement)
                    {
                        isUnAvaiLableIndexReturn = true;
                    }
                    // Barriers set in the application are passed to the run for every instance
                    // type except the six listed here: CheckLoops, the three trace types,
                    // FindConnectedElement and FindClosestElement.
                    bool isSetBarriersFormApp = true;
                    if (this.ActiveNetInstance.InstanceType == Instance3DType.CheckLoops || this.ActiveNetInstance.InstanceType == Instance3DType.TraceFindPath || this.ActiveNetInstance.InstanceType == Instance3DType.TraceSingle || this.ActiveNetInstance.InstanceType == Instance3DType.TraceMulti || this.ActiveNetInstance.InstanceType == Instance3DType.FindConnectedElement || this.ActiveNetInstance.InstanceType == Instance3DType.FindClosestElement)
                    {
                        isSetBarriersFormApp = false;
                    }
                    // The run's result is stored on the instance as well as returned; Run and the
                    // flight code read it back through ActiveNetInstance.Result.
                    result = this.ActiveNetInstance.Run(isSetBarriersFormApp, isUnAvaiLableIndexReturn);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(this.ActiveNetInstance.Message);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs after both success and failure, so handlers never stay attached between
                // runs.
                this.ActiveNetInstance.Stepped -= new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
                this.ActiveNetInstance.RunFinished -= new EventHandler(ActiveNetInstance_RunFinished);
            }
            return result;
        }

        /// <summary>
        /// Entry point of the Run button. Check must pass before anything runs; if it fails, the
        /// instance's Message is written to the output instead.
        /// </summary>
        internal void Run()
        {
            try
            {
                if (this.m_netForm != null && this.ActiveNetInstance != null)
                {
                    if (this.ActiveNetInstance.Check())
                    {
                        // The progress form is stored in m_progressForm so
                        // ActiveNetInstance_Stepped can update it and read its cancel state while
                        // DoAnalyse runs.
                        this.m_progressForm = UI.CommonToolkit.CreateProgressForm<NetAnalystResult3D>(NetInstance3D.GetCaptionOfInstance(this.ActiveNetInstance.InstanceType), true);
                        NetAnalystResult3D result = this.m_progressForm.DoWork(DoAnalyse);
                        if (result != null)
                        {
                            this.m_netForm.Refresh();
                            // A guide is built only for FindPath instances with path guide
                            // switched on. It gets the saved model and fly time, is bound to the
                            // first route, and its fly manager is stopped, so playback waits for
                            // the Play button.
                            if (this.ActiveNetInstance.InstanceType == Instance3DType.FindPath && this.ActiveNetInstance.Parameter.IsOpenpathGuide)
                            {
                                m_pathGuide = new PathGuide3D(m_model, m_flytime);
                                // These run after m_pathGuide is assigned, so
                                // CheckToolbuttonEnable sees the new guide and the fresh result
                                // and enables the flight buttons.
                                CheckToolbuttonVisible();
                                CheckToolbuttonEnable();
                                m_pathGuide.Instance = this.ActiveNetInstance;
                                m_pathGuide.GuidePath = this.ActiveNetInstance.Result.TransportationAnalystResult.Routes[0];
                                m_start = false;
                                m_pathGuide.CurrentFlyManager.Routes.CurrentRoute.IsFlyingLoop = m_isLoop;
                                m_pathGuide.CurrentFlyManager.Stop();
                                // Remove-then-add keeps one StatusChanged subscription on this fly
                                // manager, which drives the Play button's icon and tooltip.
                                m_pathGuide.CurrentFlyManager.StatusChanged -= new StatusChangedEventHandler(CurrentFlyManager_StatusChanged);
                                m_pathGuide.CurrentFlyManager.StatusChanged += new StatusChangedEventHandler(CurrentFlyManager_StatusChanged);
                            }
                        }
                        else
                        { if (this.ActiveNetInstance.InstanceType == Instance3DType.FindPath && this.ActiveNetInstance.Parameter.IsOpenpathGuide)
                            {
                                // A failed FindPath run with path guide on refreshes the flight
                                // buttons and removes any previous guide layer from the scene.
                                CheckToolbuttonEnable();
                                this.ClearGuideModel();
                            }
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(this.ActiveNetInstance.Message);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 分析进度走动响应
        /// </summary>
        private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // An empty or null step title keeps the progress form's current caption.
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(string.IsNullOrEmpty(e.Title) ? this.m_progressForm.Text : e.Title, e.Message, e.Percent, e.RemainTime);
                }
                // Setting e.Cancel to true tells the instance raising Stepped that the run should
                // stop, either because the user pressed cancel or because no progress form exists.
                if ((this.m_progressForm == null) || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Collects the element of every selected node, roots included. Nodes whose Tag isn't a
        /// NetElement3D are skipped, and an empty selection returns an empty collection, not null.
        /// </summary>
        internal NetElement3DCollection GetSelectElements()
        {
            NetElement3DCollection selectElements = new NetElement3DCollection();
            foreach (TreeNode node in this.m_treeViewParameter.SelectedNodes)
            {
                if (node.Tag != null && node.Tag is NetElement3D)
                {
                    selectElements.Add(node.Tag as NetElement3D);
                }
            }
            return selectElements;
        }

        /// <summary>
        /// Builds a fresh guide on the active instance's first route and centers the view on its
        /// start point. A missing result or an empty route array ends in the catch block, which
        /// logs the exception.
        /// </summary>
        internal void CreatePathGuide()
        {
            try
            {
                m_pathGuide = new PathGuide3D(m_model, m_flytime);
                m_pathGuide.Instance = this.ActiveNetInstance;
                // Routes[0] is the only route the guide ever uses.
                m_pathGuide.GuidePath = this.ActiveNetInstance.Result.TransportationAnalystResult.Routes[0];
                m_start = false;
                m_pathGuide.Stop();
                m_pathGuide.StartPointCenter();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选中节点移动至顶端
        /// </summary>
        internal void MoveToStartSelectedTreeNode()
        {
            try
            {
                // Works on SelectedNode only, not the whole multi-selection. The tree children of
                // the selected node's parent are expected to be in the same order as the parent
                // element's NetElements.
                TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
                NetElement3D element = selectedNode.Tag as NetElement3D;
                // The element's position is found by matching IDs, so element IDs must be unique
                // within the parent.
                for (int index = 0; index < element.Parent.NetElements.Count; index++)
                {
                    if (element.Parent.NetElements[index].ID == element.ID)
                    {
                        // Every earlier item is shifted one slot to the right in both the
                        // collection and the tree. With [A, B, C, D] and C at index 2: slot 2 gets
                        // B, slot 1 gets A, then C goes into slot 0, giving [C, A, B, D].
                        for (int i = index - 1; i >= 0; i--)
                        {
                            element.Parent.NetElements[i + 1] = element.Parent.NetElements[i];
                            selectedNode.Parent.Nodes[i + 1].Tag = element.Parent.NetElements[i];
                            selectedNode.Parent.Nodes[i + 1].Text = element.Parent.NetElements[i].Caption;
                        }
                        // Nodes are not moved; only their Tag and Text are rewritten, so the node
                        // objects stay where they are and just show different elements.
                        element.Parent.NetElements[0] = element;
                        selectedNode.Parent.Nodes[0].Tag = element;
                        selectedNode.Parent.Nodes[0].Text = element.Caption;
                        // Selection follows the moved element to its new position.
                        this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[0];
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选中节点移动至末端
        /// </summary>
        internal void MoveToEndSelectedTreeNode()
        {
            try
            {
                // Same in-place rewrite as MoveToStartSelectedTreeNode, working toward the end of
                // the list.
                TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
                NetElement3D element = selectedNode.Tag as NetElement3D;
                for (int index = 0; index < element.Parent.NetElements.Count; index++)
                {
                    if (element.Parent.NetElements[index].ID == element.ID)
                    {
                        // Every later item is shifted one slot to the left. With [A, B, C, D] and
                        // B at index 1: slot 1 gets C, slot 2 gets D, then B goes into the last
                        // slot, giving [A, C, D, B].
                        for (int i = index; i <= element.Parent.NetElements.Count - 2; i++)
                        {
                            element.Parent.NetElements[i] = element.Parent.NetElements[i + 1];
                            selectedNode.Parent.Nodes[i].Tag = element.Parent.NetElements[i + 1];
                            selectedNode.Parent.Nodes[i].Text = element.Parent.NetElements[i + 1].Caption;
                        }
                        // The last index is Count - 1 of the parent's NetElements, which must
                        // equal the number of child tree nodes.
                        element.Parent.NetElements[element.Parent.NetElements.Count - 1] = element;
                        selectedNode.Parent.Nodes[element.Parent.NetElements.Count - 1].Tag = element;
                        selectedNode.Parent.Nodes[element.Parent.NetElements.Count - 1].Text = element.Caption;
                        this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[element.Parent.NetElements.Count - 1];
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 选中节点上移
        /// </summary>
        internal void MoveUpSelectedTreeNode()
        {
            // Swaps the selected element with the one before it in both the collection and the
            // tree. It must not be called for the first element; GetMoveUpToolStripItem disables
            // the menu item in that case.
            try
            {
                TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
                NetElement3D element = selectedNode.Tag as NetElement3D;
                for (int index = 0; index < element.Parent.NetElements.Count; index++)
                {
                    if (element.Parent.NetElements[index].ID == element.ID)
                    {
                        // With [A, B, C] and C at index 2, slot 2 gets B and slot 1 gets C, giving
                        // [A, C, B], and the selection moves to slot 1.
                        element.Parent.NetElements[index] = element.Parent.NetElements[index - 1];
                        selectedNode.Parent.Nodes[index].Tag = element.Parent.NetElements[index - 1];
                        selectedNode.Parent.Nodes[index].Text = element.Parent.NetElements[index - 1].Caption;
                        element.Parent.NetElements[index - 1] = element;
                        selectedNode.Parent.Nodes[index - 1].Tag = element;
                        selectedNode.Parent.Nodes[index - 1].Text = element.Caption;
                        this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[index - 1];
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 选中节点下移
        /// </summary>
        internal void MoveDownSelectedTreeNode()
        {
            // Swaps the selected element with the one after it. It must not be called for the last
            // element; GetMoveDownToolStripItem disables the menu item there.
            try
            {
                TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
                NetElement3D element = selectedNode.Tag as NetElement3D;
                for (int index = 0; index < element.Parent.NetElements.Count; index++)
                {
                    if (element.Parent.NetElements[index].ID == element.ID)
                    {
                        // With [A, B, C] and A at index 0, slot 0 gets B and slot 1 gets A, giving
                        // [B, A, C].
                        element.Parent.NetElements[index] = element.Parent.NetElements[index + 1];
                        selectedNode.Parent.Nodes[index].Tag = element.Parent.NetElements[index + 1];
                        selectedNode.Parent.Nodes[index].Text = element.Parent.NetElements[index + 1].Caption;
                        element.Parent.NetElements[index + 1] = element;
                        selectedNode.Parent.Nodes[index + 1].Tag = element;
                        selectedNode.Parent.Nodes[index + 1].Text = element.Caption;
                        this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[index + 1];
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 移除所有选中节点
        /// </summary>
        internal void RemoveSelectedTreeNodes()
        {
            // Removes every selected node: roots are emptied but kept, children are removed with
            // their elements and geometry.
            try
            {
                bool isTSP = false;
                TreeNode tryCastTreeNode = null;
                // Nodes are read by index from SelectedNodes while nodes are being removed from
                // the tree.
                for (int i = 0; i < this.m_treeViewParameter.SelectedNodes.Count; i++)
                {
                    TreeNode selectedNode = this.m_treeViewParameter.SelectedNodes[i];
                    //结果样式选项进行清除
                    if (selectedNode.Parent != null && selectedNode.Parent.Text == NetworkAnalystResources.String_AnalstResult || (selectedNode.Parent == null && selectedNode.Text == NetworkAnalystResources.String_AnalstResult))
                    {
                        // A node counts as an analysis result when its own text or its parent's
                        // text equals String_AnalstResult. For FindPath, dropping the
                        // transportation result removes the route the guide flies, so the guide
                        // layer is cleared and the flight buttons are checked again.
                        if (this.ActiveNetInstance.InstanceType == Instance3DType.FindPath)
                        {
                            this.ActiveNetInstance.Result.TransportationAnalystResult = null;
                            //清除飞行
                            ClearGuideModel();
                            CheckToolbuttonEnable();
                        }

                    }
                    //根目录
                    if (selectedNode.Parent == null)
                    {
                        //允许操作的不包含 结果根目录 和 障碍站点子节点
                        NetElement3D element = selectedNode.Tag as NetElement3D;
                        // A selected root is not removed: its element's geometry is removed, its
                        // child elements and child nodes are cleared, and it stays in the tree as
                        // an empty category.
                        if (element != null)
                        {
                            this.ActiveNetInstance.RemoveGeometry(element);
                            element.NetElements.Clear();
                        }
                        selectedNode.Nodes.Clear();
                        continue;
                    }
                    // Remembers the parent of the last removed child node.
                    tryCastTreeNode = selectedNode.Parent;
                    NetElement3D currentElement = selectedNode.Tag as NetElement3D;
                    // A child is removed from the scene through RemoveGeometry and from its
                    // parent's NetElements before its node leaves the tree.
                    if (currentElement != null && currentElement.Parent != null)
                    {
                        //判断删除的节点是否是起始 TSPpath
                        if (currentElement.ElementType == Element3DType.TSPBegin || currentElement.ElementType == Element3DType.TSPBeginandEnd)
                        {
                            isTSP = true;
                        }
                        this.ActiveNetInstance.RemoveGeometry(currentElement);
                        currentElement.Parent.NetElements.Remove(currentElement);
                    }
                    // TreeNodeCollection.Remove detaches the node from whichever parent it has, so
                    // calling it on the root collection also removes child nodes.
                    this.m_treeViewParameter.Nodes.Remove(selectedNode);
                }
                // After all removals the form's selection is cleared, the weight geometry display
                // is updated and the form is redrawn once.
                this.m_netForm.ClearSelectedElements();
                this.m_netForm.ShowUpdateWeightGeo();
                this.m_netForm.Refresh();
                if (this.m_treeViewParameter.SelectedNode != null)
                {
                    NetElement3D item = this.m_treeViewParameter.SelectedNode.Tag as NetElement3D;
                    if (item.Parent != null)
                    {
                        item = item.Parent;
                    }
                }
                if (isTSP && tryCastTreeNode != null)
                {
                    int nodeCount = tryCastTreeNode.Nodes.Count;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 重命名选中节点
        /// </summary>
        internal void RenameSelectedTreeNode()
        {
            // Label editing is switched on only for this edit; AfterLabelEdit switches it off
            // again, so labels cannot be edited by clicking. A node must be selected.
            this.m_treeViewParameter.LabelEdit = true;
            this.m_treeViewParameter.SelectedNode.BeginEdit();
        }

        #endregion TreeView 右键菜单选项事件 流程

        /// <summary>
        /// Extra tree handlers are attached on Load rather than in the constructor, together with
        /// the manager-level subscription that rebinds the control when another network form
        /// becomes active.
        /// </summary>
        private void _AnalystParameter_Load(object sender, System.EventArgs e)
        {
            // Trace 展开节点 字体颜色设置
            this.m_treeViewParameter.BackColor = System.Drawing.SystemColors.Window;
            // 右键操作中选择列表
            this.m_treeViewParameter.MouseDown += new MouseEventHandler(m_treeViewParameter_MouseDown);
            // 动态更新节点表图片事件
            this.m_treeViewParameter.AfterCollapse += new TreeViewEventHandler(m_treeViewParameter_AfterCollapse);
            this.m_treeViewParameter.AfterExpand += new TreeViewEventHandler(m_treeViewParameter_AfterExpand);
            // ActiveNetFormChanged leads to the NetForm setter, which fully rebinds the control.
            NetworkAnalyst.NetworkAnalystManager.ActiveNetFormChanged += new NetworkAnalyst.ActiveNetFormChangedEventHandler(_AnalystParameter_ActiveNetFormChanged);

        }

        
        /// <summary>
        /// Looks the newly active form up in the manager's collection by the key in the event and
        /// assigns it, running the full rebind in the NetForm setter.
        /// </summary>
        private void _AnalystParameter_ActiveNetFormChanged(Object sender, NetworkAnalyst.ActiveNetFormChangedEventArgs e)
        {
            try
            {
                
                NetFormCollection forms = NetworkAnalyst.NetworkAnalystManager.NetForms;
                if (forms != null)
                {
                    this.NetForm = forms[e.ActivedForm];
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Handles both user changes and programmatic ones from Refresh, the NetForm setter and
        /// RemoveNetInstance, which calls it with null arguments.
        /// </summary>
        private void m_comboBoxNetInstances_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a change made while the combo box has focus switches the active instance,
                // so setting Text or SelectedIndex from code does not start a second switch.
                if (this.m_comboBoxNetInstances.Focused)
                {
                    this.ChangeActiveNetInstance();
                    this.m_netForm.SetTipsText();
                    this.m_netForm.ShowUpdateWeightGeo();
                }
                // The network layer's scene properties are set for the current instance type on
                // every change.
                if (ActiveNetInstance != null)
                {
                    this.ActiveNetInstance.NetLayer.SetSceneProperty(ActiveNetInstance.InstanceType);
                }
                // Any guide layer is cleared first; a new guide is built below only if a guide
                // existed before and the current instance is a FindPath with a result and path
                // guide on.
                this.ClearGuideModel();
                CheckToolbuttonVisible();
                CheckToolbuttonEnable();
                // With a FindPath instance whose result exists, a new guide bound to the first
                // route replaces the old one and is centered on its start point.
                if(m_pathGuide != null && ActiveNetInstance != null && ActiveNetInstance.Result.TransportationAnalystResult != null && ActiveNetInstance.InstanceType == Instance3DType.FindPath && ActiveNetInstance.Parameter.IsOpenpathGuide)
                {
                    m_pathGuide = new PathGuide3D(m_model, m_flytime);
                    m_pathGuide.Instance = this.ActiveNetInstance;
                    m_pathGuide.GuidePath = this.ActiveNetInstance.Result.TransportationAnalystResult.Routes[0];
                    //CurrentnodeAnimation程序开始时未恢复到起始帧
                    m_start = false;
                    // Stopping the fly manager before StartPointCenter resets the flight before
                    // the view is centered.
                    m_pathGuide.CurrentFlyManager.Stop();
                    m_pathGuide.StartPointCenter();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Fail);
            }

        }
        /// <summary>
        /// Removes the active instance, whichever instance raised the event.
        /// </summary>
        private void value_NetInstanceRemoved(object sender, EventArgs e)
        {
            this.RemoveNetInstance();
        }
        private void m_toolStripButtonRun_Click(object sender, EventArgs e)
        {
            Run();
        }
        /// <summary>
        /// Only elements that have a parent become child nodes. The parent's Name is matched
        /// against root node texts, which are element Captions, so a match needs the parent's Name
        /// to equal its Caption. AddToTree decides between adding a new node and updating an
        /// existing one.
        /// </summary>
        private void NetElements_ElementAdded(object sender, Element3DAddedEventArgs e)
        {
            if (e.ChildElement.Parent != null)
            {
                this.AddChildElement(e.ChildElement.Parent.Name, e.ChildElement, e.AddToTree);
            }
        }
        private void NetElements_ElementRemoved(object sender, Element3DRemovedEventArgs e)
        {
            try
            {
                if (e.ChildElement.Parent != null)
                {
                    // Root lookup by Name matches the lookup used when elements are added.
                    foreach (TreeNode nodeP in this.m_treeViewParameter.Nodes)
                    {
                        if (nodeP.Text.Equals(e.ChildElement.Parent.Name))
                        {
                            foreach (TreeNode node in nodeP.Nodes)
                            {
                                if (node.Tag.Equals(e.ChildElement))
                                {
                                    // Removing during the foreach is followed at once by break, so
                                    // the enumeration ends before it would move over the changed
                                    // collection.
                                    nodeP.Nodes.Remove(node);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Makes the tree show the element selected in the scene.
        /// </summary>
        private void ActiveNetInstance_ElementSelectChanged(object sender, NetInstance3D.SelectChangedEventArgs e)
        {
            try
            {
                TreeNode selectedTreeNode = null;
                // Only the two tree levels are searched; a null event or element leaves
                // selectedTreeNode null.
                if (e != null && e.NetElement != null)
                {
                    foreach (TreeNode tPNode in this.m_treeViewParameter.Nodes)
                    {
                        foreach (TreeNode node in tPNode.Nodes)
                        {
                            if ((node.Tag as NetElement3D).Equals(e.NetElement))
                            {
                                selectedTreeNode = node;
                                break;
                            }
                        }
                        if (selectedTreeNode != null)
                        {
                            break;
                        }
                    }
                }
                // When no node matches, SelectedNode becomes null and the tree shows no selection.
                // Setting it from code raises AfterSelect with Action Unknown, which that handler
                // ignores.
                this.m_treeViewParameter.SelectedNode = selectedTreeNode;
                
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors the tree selection into the scene: clears the old layer selections, then fills
        /// the layer of the selected node's category with every selected element.
        /// </summary>
        private void selectNode()
        {
            try
            {
                // Does nothing unless the tree has focus and an active instance exists.
                if (this.m_treeViewParameter.Focused && this.ActiveNetInstance != null)
                {
                    // Every root's temporary dataset layer is cleared together with the network
                    // and node layers. Unlike the click handlers, here the clearing happens
                    // whenever a selection object exists, even an empty one.
                    foreach (TreeNode parentNode in this.m_treeViewParameter.Nodes)
                    {
                        NetElement3D elment = parentNode.Tag as NetElement3D;
                        //获取节点对应数据集
                        DatasetVector tempDataset = this.ActiveNetInstance.GetTempDataset(elment.ElementType);
                        //通过数据集获取图层 结果图层为空 属于正常现象
                        Layer3D m_layer = this.NetForm.GetLayer(tempDataset) as Layer3D;
                        //判断图层不为空，并进行selection的清除
                        if (m_layer != null)
                        {
                            // A Selection object is required, but its count is not.
                            if (m_layer.Selection != null )
                            {
                                m_layer.Selection.Clear();
                                this.ActiveNetInstance.NetLayer.Layer.Selection.Clear();
                                this.m_netForm.GetNodeLayer<Layer3D>().Selection.Clear();
                            }
                        }
                    }
                    // The form's own selected elements are cleared before new ones are set.
                    m_netForm.ClearSelectedElements();
                    //确定选中目标的图层
                    if (this.m_treeViewParameter.SelectedNode != null && this.m_treeViewParameter.SelectedNode.Tag != null)
                    {
                        NetElement3D element = this.m_treeViewParameter.SelectedNode.Tag as NetElement3D;
                        // Only a child node whose element has a parent picks a target layer;
                        // selecting a root leaves the scene with no selection.
                        if (this.m_treeViewParameter.SelectedNode.Parent != null && element.Parent != null)
                        {
                            DatasetVector dataset = this.ActiveNetInstance.GetTempDataset(element.Parent.ElementType);
                            if (dataset != null)
                            {
                                Layer3D layer = this.NetForm.GetLayer(dataset) as Layer3D;
                                if (layer != null )
                                {
                                    // The target layer comes from the category of the node in
                                    // SelectedNode. Every selected element is written into this
                                    // one selection, and it is kept in m_selection.
                                    m_selection = layer.Selection;
                                }
                                else
                                {
                                    // With no layer for the dataset, m_selection is set to null
                                    // and the fill loop below writes nothing.
                                    m_selection = null;
                                }
                                foreach (TreeNode node in this.m_treeViewParameter.SelectedNodes)
                                {
                                    if (m_selection != null && node.Tag != null && node.Tag is NetElement3D)
                                    {
                                        NetElement3D currentElement = node.Tag as NetElement3D;
                                        // FillSelectionByElement adds the element to the
                                        // selection, and UpdateData runs after each element.
                                        this.ActiveNetInstance.FillSelectionByElement(m_selection, currentElement);
                                        this.m_selection.UpdateData();
                                    }
                                }
                            }

                        }
                    }
                    // Redraws the form so the new selection shows.
                    this.m_netForm.Invalidate();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        
        
        /// <summary>
        ///  双击 treeview 子节点响应 GeoRelation，居中显示
        /// </summary>
        private void m_treeViewParameter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Centers the view on the double-clicked child element in a map or a scene.
            try
            {
                //查看 结果中的点已经选择障碍站点中的点 
                TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
                // Root nodes are ignored.
                if (selectedNode.Parent != null)
                {
                    NetElement3D selectedElement = selectedNode.Tag as NetElement3D;
                        Geometry geometry = null;
                        // The element's own geometry is used when present; otherwise
                        // GetRelateGeometry("ID") supplies a related one.
                        Geometry tryCastGeometry = selectedElement.Geometry;
                        if (tryCastGeometry != null)
                        {
                            geometry = tryCastGeometry;
                        }
                        else
                        {
                            geometry = selectedElement.GetRelateGeometry("ID");
                        }
                    if(geometry != null)
                    {
                        // The form type picks the centering method: a map form sets the map
                        // center, a scene form moves the camera.
                        IForm form = this.ActiveNetInstance.NetLayer.NetForm.Form;
                        if (form is IFormMap)
                        {
                            (form as IFormMap).MapControl.Map.Center = geometry.InnerPoint;
                            this.ActiveNetInstance.NetLayer.NetForm.Refresh();
                        }
                        else if (form is IFormScene)
                        {
                            // The scene path needs the network layer to be a Layer3DDataset, since
                            // its dataset's coordinate system decides whether a conversion is
                            // needed.
                            Layer3DDataset geoLayer = this.ActiveNetInstance.NetLayer.Layer as Layer3DDataset;
                            if (geoLayer != null)
                            {
                                IFormScene scene = this.ActiveNetInstance.NetLayer.NetForm.Form as IFormScene;
                                PrjCoordSys prjDataset = geoLayer.Dataset.PrjCoordSys;
                                Point2Ds points = new Point2Ds();
                                points.Add(selectedElement.Geometry.InnerPoint);
                                // Projected coordinates are converted back to geographic ones only
                                // when the dataset is earth-based, has a non-planar projection and
                                // the scene is a Globe, since the camera is set by longitude and
                                // latitude.
                                if ((prjDataset.Type != PrjCoordSysType.NonEarth) && (prjDataset.Projection != null) && (prjDataset.Projection.Type != ProjectionType.PRJ_PLAN) && (scene.SceneControl.Scene.Type == SceneType.Globe))
                                {
                                    CoordSysTranslator.Inverse(points, prjDataset);
                                }
                                Camera camera = scene.SceneControl.Scene.Camera;
                                // Camera errors are swallowed without output, so a failed move
                                // simply leaves the view where it was.
                                try
                                {
                                    // 视线飞到设置的中心
                                    camera.Longitude = points[0].X;
                                    camera.Latitude = points[0].Y;

                                    scene.SceneControl.Scene.Camera = camera;
                                    // The scene bounds are set to a zero-size rectangle at the
                                    // element's point.
                                    Rectangle2D rectangle = new Rectangle2D(points[0], points[0]);
                                    scene.SceneControl.Scene.Bounds = rectangle;
                                }
                                catch
                                {
                                }
                            }
                        }
                        CommonToolkit.ReleaseGeometry(ref geometry);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        private void m_treeViewParameter_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                NetElement3D element = e.Node.Tag as NetElement3D;
                // Only root checkboxes matter: a root's check state becomes its element's Visiable
                // value and the temporary datasets are updated. Child checkboxes change nothing.
                if (element != null && e.Node.Parent == null)
                {
                    element.Visiable = e.Node.Checked;
                    this.ActiveNetInstance.UpdateTempDatasets(true);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        ///  禁止添加站点及移动站点按钮
        /// </summary>
        private void m_treeViewParameter_MouseDown(object sender, MouseEventArgs e)
        {
            // Decides which edit buttons apply to the node already in SelectedNode when the button
            // goes down, and builds the context menu on a right click.
            try
            {
                if ((this.m_treeViewParameter.SelectedNode != null) && (this.ActiveNetInstance != null))
                {
                    // ActiveElements is reset to hold only this one element.
                    this.ActiveNetInstance.ActiveElements.Clear();
                    NetElement3D activeElement = this.m_treeViewParameter.SelectedNode.Tag as NetElement3D;
                    this.ActiveNetInstance.ActiveElements.Add(activeElement);
                    // For a child node the parent's type decides: under a result root both edit
                    // buttons are disabled, under edge types only AddStop is enabled, otherwise
                    // both are enabled.
                    if (this.m_treeViewParameter.SelectedNode.Parent != null)
                    {
                        if (activeElement.Parent.ElementType == Element3DType.ResultRoot)
                        {
                            this.m_toolStripButtonAddStop.Enabled = false;
                            this.m_toolStripButtonMoveStop.Enabled = false;
                        }

                        else if (activeElement.Parent.ElementType == Element3DType.Edge || activeElement.Parent.ElementType == Element3DType.BeginEdge || activeElement.Parent.ElementType == Element3DType.EndEdge)
                        {
                            this.m_netForm.SetTipsText();
                            this.m_toolStripButtonMoveStop.Enabled = false;
                            this.m_toolStripButtonAddStop.Enabled = true;
                        }
                        else
                        {
                            this.m_netForm.SetTipsText();
                            this.m_toolStripButtonAddStop.Enabled = true;
                            this.m_toolStripButtonMoveStop.Enabled = true;
                        }
                    }
                    else
                    {
                        // A root node follows the same rules using its own type.
                        this.m_netForm.SetTipsText();
                        if (activeElement.ElementType == Element3DType.ResultRoot)
                        {
                            this.m_toolStripButtonAddStop.Enabled = false;
                            this.m_toolStripButtonMoveStop.Enabled = false;
                        }
                        else if (activeElement.ElementType == Element3DType.Edge || activeElement.ElementType == Element3DType.BeginEdge || activeElement.ElementType == Element3DType.EndEdge)
                        {
                            this.m_toolStripButtonAddStop.Enabled = true;
                            this.m_toolStripButtonMoveStop.Enabled = false;
                        }
                        else
                        {
                            this.m_toolStripButtonAddStop.Enabled = true;
                            this.m_toolStripButtonMoveStop.Enabled = true;

                        }
                    }
                    // When neither edit button applies, the form leaves any add or move mode, so
                    // no edit stays active without a button to show it.
                    if (this.m_toolStripButtonAddStop.Enabled == false && this.m_toolStripButtonMoveStop.Enabled == false)
                    {
                        this.m_netForm.EditAction = NetworkEditAction.None;
                    }
                }
                if (e.Button == MouseButtons.Right)
                {
                    // A right click on a node outside the current selection selects that node; a
                    // right click inside a multi-selection keeps the whole selection.
                    TreeNode tn = this.m_treeViewParameter.GetNodeAt(e.X, e.Y);
                    if (!this.m_treeViewParameter.SelectedNodes.Contains(tn))
                    {
                        this.m_treeViewParameter.SelectedNode = tn;
                    }
                    // The menu is rebuilt on every right click from the shared items in
                    // m_toolStripMenuItems.
                    this.m_contextMenu.Items.Clear();
                    if (this.m_treeViewParameter.SelectedNodes.Count > 0)
                    {
                        TreeNode selectedNode = this.m_treeViewParameter.SelectedNodes[0];
                        NetElement3D element = selectedNode.Tag as NetElement3D;
                        // The menu is chosen from the first selected node's element and the number
                        // of selected nodes; several menu builders offer Rename and the move items
                        // only when exactly one node is selected.
                        ToolStripMenuItem3DCollection items = this.GetToolStripMenuItems(element, this.m_treeViewParameter.SelectedNodes.Count);
                        if (element != null && items.Count > 0)
                        {
                            foreach (ToolStripItem item in items)
                            {
                                // Each item's IsChecked and IsEnabled are called before it is
                                // shown.
                                if (item is ToolStripMenuItem3DBase)
                                {
                                    (item as ToolStripMenuItem3DBase).IsChecked();
                                    (item as ToolStripMenuItem3DBase).IsEnabled();
                                }
                            }
                            // The first selected element becomes the single active element that
                            // the menu items act on.
                            this.ActiveNetInstance.ActiveElements.Clear();
                            this.ActiveNetInstance.ActiveElements.Add(element);
                            // Nothing is added when the first selected node has no element or its
                            // type produced no items.
                            this.m_contextMenu.Items.AddRange(items.ToArray());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
        private void m_treeViewParameter_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Every root's icon is recomputed, not only e.Node's, so this handler and
                // AfterCollapse share the same logic.
                foreach (TreeNode node in this.m_treeViewParameter.Nodes)
                {
                    if (node.IsExpanded)
                    {
                        node.ImageKey = "ParentOpened3D";
                    }
                    else
                    {
                        node.ImageKey = "ParentClosed3D";
                    }
                    // The selected image matches the normal one, so a root's icon does not change
                    // when it is selected.
                    node.SelectedImageKey = node.ImageKey;
                }
            }

            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// Same recomputation as AfterExpand.
        /// </summary>
        private void m_treeViewParameter_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            try
            {
                foreach (TreeNode node in this.m_treeViewParameter.Nodes)
                {
                    if (node.IsExpanded)
                    {
                        node.ImageKey = "ParentOpened3D";
                    }
                    else
                    {
                        node.ImageKey = "ParentClosed3D";

                    }
                    node.SelectedImageKey = node.ImageKey;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        private void m_treeViewParameter_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the whole selection, the same as the context menu's Remove.
            if (e.KeyCode == Keys.Delete)
            {
                //移除选中的属性结构树下的NetElement3D对象
                this.RemoveSelectedTreeNodes();
            }
            else if (e.KeyCode == Keys.F2 && this.m_treeViewParameter.SelectedNodes.Count == 1 && (this.m_treeViewParameter.SelectedNode.Tag as NetElement).Parent != null)
            {
                // F2 renames only a single selected node whose element has a parent, so roots
                // cannot be renamed with the keyboard.
                this.RenameSelectedTreeNode();
            }
        }
        /// <summary>
        /// Deletes the active instance after the user confirms.
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string m_caption = NetworkAnalystResources.String_DeleteInstanceWarning; //标签
                string title = NetworkAnalystResources.String_DeleteInstance; //标题

                // The active instance's name is formatted into the warning text's placeholder.
                m_caption = string.Format(m_caption, this.ActiveNetInstance.Name);
                // 当点击“是”按钮后
                if (MessageBox.Show(m_caption, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The guide layer is cleared before the instance it came from is removed.
                    this.ClearGuideModel();
                    this.RemoveNetInstance();
                    // When no instances remain, all five main buttons are disabled.
                    if (this.m_comboBoxNetInstances.Items.Count.Equals(0))
                    {
                        this.m_toolStripButtonAddStop.Enabled = false;
                        this.m_toolStripButtonMoveStop.Enabled = false;
                        this.m_toolStripButtonRun.Enabled = false;
                        this.m_toolStripButtonSetting.Enabled = false;
                        this.m_toolStripButtonRemove.Enabled = false;
                    }

                    // Flight buttons are checked again against whatever instance is now active.
                    CheckToolbuttonEnable();
                    CheckToolbuttonVisible();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  文本编辑，替换文本
        /// </summary>
        private void m_treeViewParameter_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // e.Label is null when the edit ends without new text, for example when it is
                // cancelled; then nothing changes.
                if (e.Label != null)
                {
                    // An empty label cancels the edit, so the node keeps its old text and the
                    // element keeps its old Caption.
                    e.CancelEdit = e.Label.Equals(string.Empty);
                    NetElement3D element = e.Node.Tag as NetElement3D;
                    if (!e.CancelEdit && element != null)
                    {
                        element.Caption = e.Label;
                        this.m_netForm.Refresh();
                    }
                }
                // Label editing is switched off after every edit, so only RenameSelectedTreeNode
                // can start one.
                this.m_treeViewParameter.LabelEdit = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings dialog depends on the instance type. TraceMulti opens none, and any
                // type not listed does nothing.
                if (this.ActiveNetInstance != null)
                {
                    switch (this.ActiveNetInstance.InstanceType)
                    {
                        case Instance3DType.FindPath:
                            {
                                // The FindPath dialog is where path guide is switched on or off,
                                // so guide buttons and layers are updated after OK.
                                _FormFindPath3DSetting path3DSet = new _FormFindPath3DSetting(this.ActiveNetInstance);
                                if (path3DSet.ShowDialog() == DialogResult.OK)
                                {
                                    CheckToolbuttonVisible();
                                    CheckToolbuttonEnable();
                                    // With path guide turned off, the guide layer is removed from
                                    // the scene.
                                    if(this.ActiveNetInstance.Parameter.IsOpenpathGuide == false)
                                    {
                                        this.ClearGuideModel();
                                    }
                                    else
                                    {
                                        // With path guide on and an existing guide, the guide is
                                        // pointed at the first route of the current result, when
                                        // one exists, and stopped.
                                        if (m_pathGuide != null)
                                        {
                                            if(this.ActiveNetInstance!= null && ActiveNetInstance.Result != null && ActiveNetInstance.Result.TransportationAnalystResult != null && ActiveNetInstance.Result.TransportationAnalystResult.Routes.Length > 0 )
                                            {
                                                m_pathGuide.GuidePath = this.ActiveNetInstance.Result.TransportationAnalystResult.Routes[0];
                                            }
                                            //CurrentnodeAnimation程序开始时未恢复到起始帧
                                            m_start = false;
                                            m_pathGuide.CurrentFlyManager.Stop();
                                        }
                                    }
                                }
                            }
                            break;
                        case Instance3DType.TraceMulti:
                            break;
                        case Instance3DType.TraceSingle:
                            {
                                // After OK the control is refreshed and MoveStop is enabled only
                                // when the trace factor type isn't Edge.
                                _FormTraceSingle3DSetting traceSingle3DSet = new _FormTraceSingle3DSetting(this.ActiveNetInstance);
                                if (traceSingle3DSet.ShowDialog() == DialogResult.OK)
                                {
                                    this.Refresh();
                                    // An Edge trace factor disables MoveStop; any other factor
                                    // type enables it.
                                    if (this.ActiveNetInstance.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                    {
                                        this.m_toolStripButtonMoveStop.Enabled = false;
                                    }
                                    else
                                    {
                                        this.m_toolStripButtonMoveStop.Enabled = true;
                                    }

                                }
                            }
                            break;
                        case Instance3DType.FindCriticalFacilities:
                            {
                                _FormFindCriticalFacilitiesSetting criticalFacilitiesSet = new _FormFindCriticalFacilitiesSetting(this.ActiveNetInstance);
                                if (criticalFacilitiesSet.ShowDialog() == DialogResult.OK)
                                {
                                    this.Refresh();
                                    if (this.ActiveNetInstance.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                    {
                                        this.m_toolStripButtonMoveStop.Enabled = false;
                                    }
                                    else
                                    {
                                        this.m_toolStripButtonMoveStop.Enabled = true;
                                    }
                                }
                            }
                            break;
                        case Instance3DType.PipeAnalyst:
                            {
                                // The pipe analysis dialog is shown and nothing is updated
                                // afterward, whatever it returns.
                                _FormPipeAnalystSetting MTSPPath3DSet = new _FormPipeAnalystSetting(this.ActiveNetInstance);
                                MTSPPath3DSet.ShowDialog();
                                break;
                            }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are reported together with the network analysis settings function ID.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NetworkAnalystSettings);
            }
        }

        private void m_toolStripButtonAddPoint_Click(object sender, EventArgs e)
        {
            try
            {
                this.NetForm.EditAction = NetworkEditAction.AddPoint;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// Removes every instance when the network dataset's datasource or the temporary data
        /// datasource closes.
        /// </summary>
        private void Datasources_Closed(object sender, DatasourceClosedEventArgs args)
        {
            try
            {
                if (this.ActiveNetInstance != null && this.ActiveNetInstance.NetLayer != null)
                {
                    // Stays empty when the network layer is not a Layer3DDataset, so only the
                    // temporary data alias can match then.
                    string layerAliasDatasource = "";
                    // Reading the alias can fail once the dataset is gone; that case removes every
                    // instance at once.
                    try
                    {
                        Layer3DDataset layer = this.ActiveNetInstance.NetLayer.Layer as Layer3DDataset;
                        if (layer != null)
                        {
                            layerAliasDatasource = layer.Dataset.Datasource.Alias;
                        }
                    }
                    catch
                    {
                        this.ClearAllInstance();
                    }
                    // Nothing more happens when no instances are listed.
                    if (this.m_comboBoxNetInstances.Items.Count > 0)
                    {
                        // A match on either alias removes every instance.
                        if (args.Alias.Equals(layerAliasDatasource) || args.Alias.Equals(NetworkAnalystResources.String_TempData))
                        {
                            if (args.Alias.Equals(NetworkAnalystResources.String_TempData))
                            {
                                // When the temporary datasource closes, the layer's reference to
                                // it is cleared before the instances are removed.
                                this.ActiveNetInstance.NetLayer.TempDatasource = null;
                            }
                            this.ClearAllInstance();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Closing the network dataset removes every instance from the control.
        /// </summary>
        private void NetDataset_Closed(object sender, DatasetClosedEventArgs args)
        {
            this.ClearAllInstance();
        }
        /// <summary>
        /// Closing the bound form removes every instance from the control.
        /// </summary>
        private void m_netForm_Closed(object sender, EventArgs e)
        {
            this.ClearAllInstance();
        }

        #region toolstripbutton响应事件
        private void m_toolStripButtonAddStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Works as a toggle: turning AddStop on unchecks MoveStop and enters AddPoint
                // mode, and turning it off returns the form to None.
                if (this.m_toolStripButtonAddStop.Checked == false)
                {
                    this.m_toolStripButtonAddStop.CheckState = CheckState.Checked;
                    this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
                    this.m_netForm.EditAction = NetworkEditAction.AddPoint;   
                }
                else
                {
                    this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
                    this.m_netForm.EditAction = NetworkEditAction.None;
                }
            }
            catch (Exception exception)
            {
            Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirror of the AddStop toggle for MovePoint mode.
        /// </summary>
        private void m_toolStripButtonMoveStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_toolStripButtonMoveStop.Checked == false)
                {
                    this.m_toolStripButtonMoveStop.CheckState=CheckState.Checked;
                    this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;

                    this.m_netForm.EditAction = NetworkEditAction.MovePoint;
                }
                else
                {
                    this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
                    this.m_netForm.EditAction = NetworkEditAction.None;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion toolstripbutton响应事件
        /// <summary>
        /// 初始化按钮样式
        /// </summary>
        private void InitializeResources()
        {
            // Images and tooltips come from the resource classes. The Run, Play, stop and Set
            // images set by InitializeComponent are replaced here.
            this.m_toolStripButtonAddStop.Image = NetworkAnalystResources.Image_AddStop3D;
            this.m_toolStripButtonMoveStop.Image = NetworkAnalystResources.Image_MoveStop3D;
            this.m_toolStripButtonRun.Image = NetworkAnalystResources.Image_Excute3D;
            this.m_toolStripButtonRemove.Image = NetworkAnalystResources.Image_Delete3D;
            this.m_toolStripButtonSetting.Image = NetworkAnalystResources.Image_ParameterSetting3D;
            this.m_toolStripButtonAddStop.ToolTipText = NetworkAnalystResources.String_AddPointByMouse;
            this.m_toolStripButtonMoveStop.ToolTipText = NetworkAnalystResources.String_MouseMoveStop;
            this.m_toolStripButtonRun.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_Execute;
            this.m_toolStripButtonSetting.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormEdgeCount_Text;
            this.m_toolStripButtonRemove.ToolTipText = NetworkAnalystResources.String_DeleteInstance;
            // Play's tooltip starts as String_Play. The Play handler compares the tooltip against
            // String_Play and String_Pause to decide whether to start or pause, so the tooltip
            // also records the play state.
            this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
            this.m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
            this.m_toolStripButtonDele.Image = NetworkAnalystResources.Image_Stop3D;
            this.m_toolStripButtonDele.ToolTipText = NetworkAnalystResources.String_ModelStop;
            this.m_toolStripButtonSet.ToolTipText =SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            this.m_toolStripButtonSet.Image = NetworkAnalystResources.Image_Setting;
        }

        /// <summary>
        /// Sets a node's icon key from its element. Result points in FindLocation instances, result
        /// routes and result regions get their own bitmap drawn in the element's color and stored
        /// under the element's ID.
        /// </summary>
        private void UpdateNodeImage(NetElement3D childElement, TreeNode childNode)
        {
            try
            {
                // Roots start with the closed-folder icon; the expand and collapse handlers switch
                // it later.
                if (childElement.Parent == null)
                {
                    childNode.ImageKey = "ParentClosed3D";
                }
                else if (childElement.ElementType == Element3DType.Center)
                {
                    // Center elements use the "FixedCenter" icon.
                    childNode.ImageKey = "FixedCenter";
                }
                else if (childElement.ElementType == Element3DType.ResultPoint)
                {
                    // Only FindLocation result points get a per-element colored dot; other
                    // instance types use the shared ResultPoint icon.
                    if (ActiveNetInstance.InstanceType == Instance3DType.FindLocation)
                    {
                        // An image already stored under this ID is removed first, so the key
                        // points to the newly drawn bitmap. An element with ID 7, for example,
                        // uses key "7".
                        if (this.m_treeNodeImageList.Images.ContainsKey(childElement.ID.ToString()))
                        {
                            this.m_treeNodeImageList.Images.RemoveByKey(childElement.ID.ToString());
                        }
                        this.m_treeNodeImageList.Images.Add(childElement.ID.ToString(), this.GetPointStyleMap(childElement.Color));
                        childNode.ImageKey = childElement.ID.ToString();
                    }
                    else
                    {
                        childNode.ImageKey = childElement.ElementType.ToString();
                    }
                }
                else if (childElement.ElementType == Element3DType.ResultRoute)
                {
                    // Result routes always get a per-element icon drawn in their color.
                    if (this.m_treeNodeImageList.Images.ContainsKey(childElement.ID.ToString()))
                    {
                        this.m_treeNodeImageList.Images.RemoveByKey(childElement.ID.ToString());
                    }

                    this.m_treeNodeImageList.Images.Add(childElement.ID.ToString(), this.GetRouteStyleMap(childElement.Color));

                    childNode.ImageKey = childElement.ID.ToString();
                }
                else if (childElement.ElementType == Element3DType.ResultRegion)
                {
                    if (this.m_treeNodeImageList.Images.ContainsKey(childElement.ID.ToString()))
                    {
                        this.m_treeNodeImageList.Images.RemoveByKey(childElement.ID.ToString());
                    }

                    this.m_treeNodeImageList.Images.Add(childElement.ID.ToString(), this.GetRegionStyleMap(childElement.Color));

                    childNode.ImageKey = childElement.ID.ToString();
                }
                else
                {
                    childNode.ImageKey = childElement.ElementType.ToString();
                }
                // The selected image matches the normal one, so icons stay the same when nodes are
                // selected.
                childNode.SelectedImageKey = childNode.ImageKey;
            }

            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// resetNodes true rebuilds all nodes and the image list; false only refreshes root texts
        /// and child icons of the existing nodes.
        /// </summary>
        internal void UpdateTree(bool resetNodes)
        {
            try
            {
                if (this.ActiveNetInstance != null)
                {
                    NetElement3DCollection elements = this.ActiveNetInstance.NetElements;
                    if (resetNodes)
                    {
                        // Clearing nodes and the image list together drops the ID-keyed images of
                        // elements that no longer exist.
                        this.m_treeViewParameter.Nodes.Clear();
                        this.InitializeImageList();
                        foreach (NetElement3D element in elements)
                        {
                            TreeNode node = new TreeNode();

                            node.Name = element.Caption;
                            node.Text = element.Caption;
                            node.Tag = element;
                            // The root check box shows the element's Visiable value.
                            node.Checked = element.Visiable;
                            this.UpdateNodeImage(element, node);
                            this.m_treeViewParameter.Nodes.Add(node);
                            // Only top-level elements with children add child nodes, each through
                            // AddChildElement with canAdd true, which also restores the root's
                            // saved expanded state.
                            if (element.Parent == null && element.NetElements.Count > 0)
                            {
                                foreach (NetElement3D childElement in element.NetElements)
                                {
                                    this.AddChildElement(element.Caption, childElement, true);
                                }
                            }
                            // The root whose element equals the first active element becomes the
                            // selected node.
                            if (this.ActiveNetInstance.ActiveElements[0].Equals(element))
                            {
                                this.m_treeViewParameter.SelectedNode = node;
                            }
                        }
                    }
                    else
                    {
                        // This pass adds and removes no nodes and leaves child texts as they are.
                        foreach (TreeNode parentNode in this.m_treeViewParameter.Nodes)
                        {
                            parentNode.Text = (parentNode.Tag as NetElement3D).Caption;
                            foreach (TreeNode childNode in parentNode.Nodes)
                            {
                                NetElement3D childElement = childNode.Tag as NetElement3D;
                                this.UpdateNodeImage(childElement, childNode);
                            }

                        }
                    }
                }
                // The form is refreshed even when there is no active instance, so a form must be
                // bound.
                this.m_netForm.Refresh();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Draws a 16×16 icon holding a filled circle in the given color.
        /// </summary>
        private System.Drawing.Bitmap GetPointStyleMap(System.Drawing.Color color)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
            try
            {
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
                System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(bitmap);
                // A 10-pixel circle at (3, 3) leaves a 3-pixel margin on each side: 3 + 10 + 3 =
                // 16.
                graphic.FillEllipse(brush, 3, 3, 10, 10);
                brush.Dispose();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            // The bitmap is returned even when drawing failed, so the caller gets a blank or
            // partly drawn icon rather than null.
            return bitmap;
        }
        /// <summary>
        /// Draws a 16×16 route icon: a light-blue "m" in the control's font at the top left, under
        /// a 2-pixel polyline in the given color.
        /// </summary>
        private System.Drawing.Bitmap GetRouteStyleMap(System.Drawing.Color color)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
            try
            {
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightBlue);
                System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(bitmap);
                graphic.DrawString("m", this.Font, brush, new PointF(0, 0));
                // The line runs from the bottom-left corner (0, 16) to (8, 8), dips to (10, 10)
                // and climbs to the top-right corner (16, 0).
                System.Drawing.Pen pen = new System.Drawing.Pen(color, 2);
                graphic.DrawLine(pen, 0, 16, 8, 8);
                graphic.DrawLine(pen, 8, 8, 10, 10);
                graphic.DrawLine(pen, 10, 10, 16, 0);
                pen.Dispose();
                brush.Dispose();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return bitmap;
        }
        /// <summary>
        /// Draws a 16×16 region icon filled with the given color.
        /// </summary>
        private System.Drawing.Bitmap GetRegionStyleMap(System.Drawing.Color color)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
            try
            {
                System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(bitmap);
                // The outline runs from (0, 16) up to (0, 6), to a peak at (8, 2), down to (16,
                // 10), to (16, 16) and back along the bottom edge.
                System.Drawing.Drawing2D.GraphicsPath gPath = new System.Drawing.Drawing2D.GraphicsPath();
                gPath.AddLine(0, 16, 0, 6);
                gPath.AddLine(0, 6, 8, 2);
                gPath.AddLine(8, 2, 16, 10);
                gPath.AddLine(16, 10, 16, 16);
                gPath.AddLine(16, 16, 0, 16);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
                graphic.FillPath(brush, gPath);
                brush.Dispose();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return bitmap;
        }

        /// <summary>
        /// Adds a child node under the root whose text equals parentName, or updates the matching
        /// child node when canAdd is false. When no root matches, nothing happens.
        /// </summary>
        private void InvokeAddChildElement(string parentName, NetElement3D childElement, bool canAdd)
        {
            try
            {
                foreach (TreeNode nodeP in this.m_treeViewParameter.Nodes)
                {
                    // Roots are matched by text, which UpdateTree sets to the element's Caption.
                    if (nodeP.Text.Equals(parentName))
                    {
                        // A new node is added at the end of the root's children, so insertion
                        // order follows the order of add events.
                        if (canAdd)
                        {
                            TreeNode node = new TreeNode();
                            node.Name = childElement.Caption;
                            node.Text = childElement.Caption;
                            node.Tag = childElement;
                            this.UpdateNodeImage(childElement, node);
                            nodeP.Nodes.Add(node);
                            if (this.ActiveNetInstance.ActiveElements[0].Equals(childElement))
                            {
                                this.m_treeViewParameter.SelectedNode = node;
                            }
                            // The root is expanded only when its element's isExpanded flag, saved
                            // by SaveNetInstanceState, says so.
                            if ((nodeP.Tag as NetElement3D).isExpanded)
                            {
                                nodeP.Expand();
                            }
                        }
                        else
                        {
                            // Update mode finds the existing node by element equality and
                            // refreshes its Tag, text and icon; no node is added when none
                            // matches.
                            foreach (TreeNode node in nodeP.Nodes)
                            {
                                if ((node.Tag as NetElement3D).Equals(childElement))
                                {
                                    node.Tag = childElement;
                                    node.Text = childElement.Caption;
                                    this.UpdateNodeImage(childElement, node);
                                    break;
                                }
                            }

                        }
                        // Only the first root with a matching text is used.
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
        }
        /// <summary>
        /// Makes sure the tree is changed on the thread that owns it.
        /// </summary>
        private void AddChildElement(string parentName, NetElement3D childElement, bool canAdd)
        {
            try
            {
                // From another thread, Control.Invoke runs InvokeAddChildElement on the tree's
                // thread and waits for it to finish, as Windows Forms controls require.
                if (this.m_treeViewParameter.InvokeRequired)
                {
                    this.m_treeViewParameter.Invoke(new Action<string, NetElement3D, bool>(this.InvokeAddChildElement), parentName, childElement, canAdd);
                }
                else
                {
                    this.InvokeAddChildElement(parentName, childElement, canAdd);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
        }
        /// <summary>
        /// Copies each root's expanded state onto its element, so a later rebuild through
        /// UpdateTree and InvokeAddChildElement can restore it.
        /// </summary>
        private void SaveNetInstanceState()
        {
            try
            {
                foreach (TreeNode node in this.m_treeViewParameter.Nodes)
                {
                    NetElement3D element = node.Tag as NetElement3D;
                    if (element != null)
                    {
                        element.isExpanded = node.IsExpanded;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Switches to the instance named by the combo box text. Expanded states are saved first so
        /// they can be restored for the old instance later.
        /// </summary>
        private void ChangeActiveNetInstance()
        {
            try
            {
                if (this.m_netForm != null)
                {
                    this.m_netForm.ClearSelectedElements();
                    this.SaveNetInstanceState();
                    if (this.ActiveNetInstance != null)
                    {
                        // Instances are searched in the current instance's layer by name; the
                        // first name match wins, so names are expected to be unique.
                        foreach (NetInstance3D instance in this.ActiveNetInstance.NetLayer.NetInstances)
                        {
                            if (instance.Name.Equals(this.m_comboBoxNetInstances.Text))
                            {
                                // The old instance's temporary datasets are switched off before
                                // the new one's are switched on.
                                this.ActiveNetInstance.UpdateTempDatasets(false);
                                this.ActiveNetInstance = instance;
                                this.ActiveNetInstance.UpdateTempDatasets(true);
                                break;
                            }
                        }
                        // The tree is rebuilt even when no name matched, in which case it shows
                        // the unchanged instance again.
                        this.UpdateTree(true);
                        this.m_netForm.Refresh();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Empties the children of the first root whose element is a ResultRoute. It runs when the
        /// active instance raises RunFinished.
        /// </summary>
        private void ClearRoute()
        {
            try
            {
                foreach (TreeNode parentNode in this.m_treeViewParameter.Nodes)
                {
                    NetElement3D element = parentNode.Tag as NetElement3D;
                    if (element != null && element.ElementType == Element3DType.ResultRoute)
                    {
                        parentNode.Nodes.Clear();
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Removes one instance from its own layer without touching the combo box or the tree; it
        /// is used while a whole network layer is being removed.
        /// </summary>
        private bool RemoveNetInstance(NetInstance3D instance)
        {
            bool removed = false;
            try
            {
                if (instance != null)
                {
                    // The instance is disposed before being taken out of its layer's collection,
                    // and the form's edit mode is then reset to None.
                    instance.Dispose();
                    instance.NetLayer.NetInstances.Remove(instance);
                    instance.NetLayer.NetForm.EditAction = NetworkEditAction.None;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return removed;
        }
        /// <summary>
        /// Removes the active instance from the combo box, its layer and the tree, then activates
        /// the first remaining instance, if any.
        /// </summary>
        private void RemoveNetInstance()
        {
            try
            {
                // FunctionRun is recorded even when there is no active instance; FunctionStart and
                // FunctionSuccess are recorded only around an actual removal.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkRemoveInstance);
                if (ActiveNetInstance != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NetworkRemoveInstance);
                    // The combo item and the layer entry are removed and the tree is emptied
                    // before Dispose, and the active instance is cleared last.
                    this.m_comboBoxNetInstances.Items.Remove(ActiveNetInstance.Name);
                    ActiveNetInstance.NetLayer.NetInstances.Remove(ActiveNetInstance);
                    this.m_treeViewParameter.SelectedNode = null;
                    this.m_treeViewParameter.SelectedNodes = null;
                    this.m_treeViewParameter.Nodes.Clear();
                    ActiveNetInstance.NetLayer.NetForm.EditAction = NetworkEditAction.None;
                    ActiveNetInstance.Dispose();
                    this.ActiveNetInstance = null;
                    // With instances left, the first combo item is selected and the instance with
                    // that name becomes active. With combo [A, B, C] and B removed, the combo
                    // becomes [A, C] and A becomes active.
                    if (!this.m_comboBoxNetInstances.Items.Count.Equals(0))
                    {
                        this.m_comboBoxNetInstances.SelectedIndex = 0;
                        // Uses the layer collection's string indexer, so the combo text must equal
                        // an instance name.
                        this.ActiveNetInstance = this.m_netForm.ActiveNetLayer3D.NetInstances[this.m_comboBoxNetInstances.Text];
                        // For FindPath the combo handler is called directly with null arguments.
                        // The combo box is not focused then, so only the scene property and guide
                        // parts of that handler run.
                        if (this.ActiveNetInstance.InstanceType == Instance3DType.FindPath)
                        {
                            m_comboBoxNetInstances_SelectedIndexChanged(null, null);
                        }
                        // Switches temporary datasets and rebuilds the tree for the instance now
                        // active.
                        this.ChangeActiveNetInstance();
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetworkRemoveInstance);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NetworkRemoveInstance);
            }
        }
        /// <summary>
        /// Passes an analysis result to the path guide panel held in the docked container.
        /// </summary>
        private void SetPathGuide(NetAnalystResult3D result, NetInstance3D instance)
        {
            try
            {
                _ControlPathGuide3D panel = null;
                // The dock bar is looked up by the container's type; with no dock bar or no result
                // nothing happens.
                IDockBar manager = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlPathGuideContainer)];
                if ((manager != null) && (result != null))
                {
                    // Build is called before the controls are searched, and the first
                    // _ControlPathGuide3D found receives the instance and, when present, the
                    // transportation result.
                    manager.Build();
                    foreach (Control control in manager.Control.Controls)
                    {
                        panel = control as _ControlPathGuide3D;
                        if (panel != null)
                        {
                            break;
                        }
                    }
                    if (panel != null)
                    {
                        panel.Instance = instance;
                        if (result.TransportationAnalystResult != null)
                        {
                            panel.Result = result.TransportationAnalystResult;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the old route nodes when a run finishes.
        /// </summary>
        private void ActiveNetInstance_RunFinished(object sender, EventArgs e)
        {
            this.ClearRoute();
        }

        /// <summary>
        /// ContextMenu 菜单样式
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private ToolStripMenuItem3DCollection GetToolStripMenuItems(NetElement3D element, int selectCount)
        {
            // Returns a new collection on every call, but the items in it are the shared instances
            // from m_toolStripMenuItems, so their Enabled and Checked values are set here on each
            // call. Element types not listed in the switch give an empty collection, and the
            // caller then shows nothing.
            ToolStripMenuItem3DCollection toolStripMenuItems = new ToolStripMenuItem3DCollection();
            try
            {
                // In each case, a root (no parent) gets category-level items and a child gets
                // item-level ones.
                switch (element.ElementType)
                {
                    // A child stop gets the four move items, a separator and Rename only when
                    // exactly one node is selected; Remove and Export are offered for any
                    // selection.
                    case Element3DType.Stop:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddMoveToolStripItems(toolStripMenuItems, selectCount, element);
                            if (selectCount == 1)
                            {
                                toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Separator]);
                            }
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.ResultRoot:
                    case Element3DType.ResultPoint:
                    case Element3DType.ResultLine:
                    case Element3DType.ResultRoute:
                    case Element3DType.ResultRegion:
                        // A result root gets SaveResult, enabled only when it has children, then
                        // Remove.
                        if (element.Parent == null)
                        {
                            ToolStripItem item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.SaveResult];
                            if (element.NetElements.Count > 0)
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                            toolStripMenuItems.Add(item);
                            // A FindPath result root also gets CreateNodeAnimation, enabled by the
                            // same "has children" rule.
                            if (this.m_netForm.ActiveNetLayer3D.ActiveNetInstance.InstanceType == Instance3DType.FindPath && element.ElementType == Element3DType.ResultRoot)
                            {
                                ToolStripItem itemRecord = this.m_toolStripMenuItems[ToolStripMenuItem3DType.CreateNodeAnimation];
                                if (element.NetElements.Count > 0)
                                {
                                    itemRecord.Enabled = true;
                                }
                                else
                                {
                                    itemRecord.Enabled = false;
                                }
                                toolStripMenuItems.Add(itemRecord);

                            }
                            toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
                        }
                        else
                        {
                            // A child result gets SaveResult switched back on in case a previous
                            // root menu disabled it.
                            ToolStripItem item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.SaveResult];
                            if (item.Enabled==false)
                            {
                                item.Enabled = true;
                            }
                            toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.SaveResult]);
                            // Result route children of a FindPath instance also get
                            // CreateNodeAnimation.
                            if (this.m_netForm.ActiveNetLayer3D.ActiveNetInstance.InstanceType == Instance3DType.FindPath && element.ElementType == Element3DType.ResultRoute)
                            {
                                ToolStripItem itemRecord = this.m_toolStripMenuItems[ToolStripMenuItem3DType.CreateNodeAnimation];
                                if (item.Enabled == false)
                                {
                                    item.Enabled = true;
                                }
                                toolStripMenuItems.Add(itemRecord);

                            }
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    // Barrier stops have no move or TSP items.
                    case Element3DType.BarrierStop:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.TSPRoot:
                    case Element3DType.TSPBegin:
                    case Element3DType.TSPEnd:
                    case Element3DType.TSPBeginandEnd:
                    case Element3DType.TSPMiddle:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            // TSP children get the TSP role items first; AddTSPStops adds them
                            // only in FindTSPPath instances with exactly one selected node.
                            this.AddTSPStops(toolStripMenuItems, selectCount, element);
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.Service:
                    case Element3DType.ServiceCenter:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.Event:
                    case Element3DType.BeginStop:
                    case Element3DType.EndStop:
                    case Element3DType.NodeStop:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.BeginEdge:
                    case Element3DType.EndEdge:
                    case Element3DType.Edge:
                        if (element.Parent == null)
                        {
                            // An edge root gets AddPoints, a separator and Remove; it has no
                            // Import or Export items.
                            this.AddEdgeStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.MTSPCenter:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.MTSPGoal:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    // Center elements get AddPoints at root level, CenterManager at every level,
                    // Remove, and Rename only for a single selected child.
                    case Element3DType.Center:
                        if (element.Parent == null)
                        {
                            toolStripMenuItems.Add(this.GetAddPointsToolStripItem(element));
                            toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Separator]);
                        }
                        //新增修改fixedCenter/ OptionalCenter的状态
                        toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.CenterManager]);
                        if (element.Parent == null)
                        {
                            toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
                        }
                        else
                        {
                            toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
                            if (selectCount == 1)
                            {
                                toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Rename]);
                            }
                        }
                        break;
                    case Element3DType.ClosestElement:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    // ClosestNode and ClosestEdge add SaveResult with its Enabled value left as
                    // the last menu set it.
                    case Element3DType.ClosestNode:
                    case Element3DType.ClosestEdge:
                        if (element.Parent == null)
                        {
                            toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.SaveResult]);
                            toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
                        }
                        else
                        {
                            toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.SaveResult]);
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                    case Element3DType.CRTBegin:
                    case Element3DType.CRTEnd:
                        if (element.Parent == null)
                        {
                            this.AddParentStopStripItems(toolStripMenuItems, selectCount, element);
                        }
                        else
                        {
                            this.AddRemoveAndRenameToolStripItems(toolStripMenuItems, selectCount, element);
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            // On an exception the items gathered so far are still returned.
            return toolStripMenuItems;
        }

        /// <summary>
        /// Returns the shared Remove item, disabled only for a root with no children; it is enabled
        /// for every child. A root with zero children gives a disabled item.
        /// </summary>
        private ToolStripItem GetRemoveToolStripItem(NetElement3D element)
        {
            ToolStripItem item = null;
            try
            {
                item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.Remove];
                if (item != null)
                {
                    // Count <= 0 covers an empty category.
                    if (element.Parent == null && element.NetElements.Count <= 0)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        item.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return item;
        }

        /// <summary>
        /// 添加点菜单项
        /// </summary>
        /// <returns></returns>
        private ToolStripItem GetAddPointsToolStripItem(NetElement3D element)
        {
            // The element is not used; the same shared AddPoints item is returned for every
            // element.
            return this.m_toolStripMenuItems[ToolStripMenuItem3DType.AddPoints];
        }

        /// <summary>
        /// MoveToStart is disabled when the element is already first among its siblings by ID. A
        /// root has no parent, so the item stays enabled for it.
        /// </summary>
        private ToolStripItem GetMoveToStartToolStripItem(NetElement3D element)
        {
            ToolStripItem item = null;
            try
            {
                item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.MoveToStart];
                if (item != null)
                {
                    // The first sibling is found at index 0 of the parent's NetElements.
                    if (element.Parent != null && element.ID == element.Parent.NetElements[0].ID)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        item.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return item;
        }

        /// <summary>
        /// MoveUp uses the same rule as MoveToStart, which keeps MoveUpSelectedTreeNode from being
        /// called for the first element.
        /// </summary>
        private ToolStripItem GetMoveUpToolStripItem(NetElement3D element)
        {
            ToolStripItem item = null;
            try
            {
                item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.MoveUp];
                if (item != null)
                {
                    if (element.Parent != null && element.ID == element.Parent.NetElements[0].ID)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        item.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return item;
        }

        /// <summary>
        /// MoveToEnd is disabled when the element is already last among its siblings by ID.
        /// </summary>
        private ToolStripItem GetMoveToEndToolStripItem(NetElement3D element)
        {
            ToolStripItem item = null;
            try
            {
                item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.MoveToEnd];
                if (item != null)
                {
                    // The last sibling sits at index Count - 1.
                    if (element.Parent != null && element.ID == element.Parent.NetElements[element.Parent.NetElements.Count - 1].ID)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        item.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return item;
        }

        /// <summary>
        /// MoveDown uses the same rule as MoveToEnd, which keeps MoveDownSelectedTreeNode from
        /// being called for the last element.
        /// </summary>
        private ToolStripItem GetMoveDownToolStripItem(NetElement3D element)
        {
            ToolStripItem item = null;
            try
            {
                item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.MoveDown];
                if (item != null)
                {
                    if (element.Parent != null && element.ID == element.Parent.NetElements[element.Parent.NetElements.Count - 1].ID)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        item.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return item;
        }
        /// <summary>
        /// Returns the shared Export item: disabled for an empty root and for edge-type children,
        /// enabled otherwise.
        /// </summary>
        private ToolStripItem GetExportToolStripItem(NetElement3D element)
        {
            ToolStripItem item = null;
            try
            {
                item = this.m_toolStripMenuItems[ToolStripMenuItem3DType.Export];
                if (item != null)
                {
                    // A root with no children has nothing to export.
                    if (element.Parent == null && element.NetElements.Count <= 0)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        if (element.Parent != null)
                        {
                            // Child edges (BeginEdge, EndEdge, Edge) cannot be exported.
                            if (element.ElementType == Element3DType.BeginEdge || element.ElementType == Element3DType.EndEdge || element.ElementType == Element3DType.Edge)
                            {
                                item.Enabled = false;
                            }
                            else
                            {
                                item.Enabled = true;
                            }
                        }
                        else
                        {
                            item.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return item;
        }
        /// <summary>
        /// Move items appear only for a single selection, in the order start, up, down, end.
        /// </summary>
        private void AddMoveToolStripItems(ToolStripMenuItem3DCollection toolStripMenuItems, int selectCount, NetElement3D element)
        {
            if (selectCount == 1)
            {
                toolStripMenuItems.Add(this.GetMoveToStartToolStripItem(element));
                toolStripMenuItems.Add(this.GetMoveUpToolStripItem(element));
                toolStripMenuItems.Add(this.GetMoveDownToolStripItem(element));
                toolStripMenuItems.Add(this.GetMoveToEndToolStripItem(element));
            }
        }
        /// <summary>
        /// Adds the four TSP role items with a check mark on the element's current role, then a
        /// separator.
        /// </summary>
        private void AddTSPStops(ToolStripMenuItem3DCollection toolStripMenuItems, int selectCount, NetElement3D element)
        {
            try
            {
                // Only FindTSPPath instances with exactly one selected node get these items.
                if (this.ActiveNetInstance.InstanceType == Instance3DType.FindTSPPath)
                {
                    if (selectCount == 1)
                    {
                        ToolStripMenuItem m_sbTSPStart = this.m_toolStripMenuItems[ToolStripMenuItem3DType.TSPStart] as ToolStripMenuItem;
                        // Exactly one of the four items ends up checked when the element's type is
                        // one of TSPBegin, TSPEnd, TSPMiddle or TSPBeginandEnd; otherwise none is.
                        m_sbTSPStart.Checked = element.ElementType == Element3DType.TSPBegin ? true : false;

                        ToolStripMenuItem m_sbTSPEnd = this.m_toolStripMenuItems[ToolStripMenuItem3DType.TSPEnd] as ToolStripMenuItem;
                        m_sbTSPEnd.Checked = (element.ElementType == Element3DType.TSPEnd) ? true : false;

                        ToolStripMenuItem m_sbTSPMiddle = this.m_toolStripMenuItems[ToolStripMenuItem3DType.TSPMiddle] as ToolStripMenuItem;
                        m_sbTSPMiddle.Checked = (element.ElementType == Element3DType.TSPMiddle) ? true : false;

                        ToolStripMenuItem m_sbTSPStartEnd = this.m_toolStripMenuItems[ToolStripMenuItem3DType.TSPStartEnd] as ToolStripMenuItem;
                        m_sbTSPStartEnd.Checked = (element.ElementType == Element3DType.TSPBeginandEnd) ? true : false;

                        toolStripMenuItems.Add(m_sbTSPStart);
                        toolStripMenuItems.Add(m_sbTSPEnd);
                        toolStripMenuItems.Add(m_sbTSPMiddle);
                        toolStripMenuItems.Add(m_sbTSPStartEnd);
                        toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Separator]);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 子节点菜单
        /// </summary>
        private void AddRemoveAndRenameToolStripItems(ToolStripMenuItem3DCollection toolStripMenuItems, int selectCount, NetElement3D element)
        {
            // Item-level menu shared by most child nodes.
            try
            {
                // Remove is added for any selection size.
                toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
                if (selectCount == 1)
                {
                    toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Rename]);
                }
                // Export is added only for children whose category is not a result root or an edge
                // type, matching GetExportToolStripItem's own edge rule.
                if (element.Parent != null
                   && element.Parent.ElementType != Element3DType.ResultRoot
                   && element.Parent.ElementType != Element3DType.BeginEdge
                   && element.Parent.ElementType != Element3DType.EndEdge
                   && element.Parent.ElementType != Element3DType.Edge)
                {
                    toolStripMenuItems.Add(this.GetExportToolStripItem(element));
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 父节点菜单
        /// </summary>
        private void AddParentStopStripItems(ToolStripMenuItem3DCollection toolStripMenuItems, int selectCount, NetElement3D element)
        {
            // Category-level menu; selectCount is not used, so the same items appear for any
            // number of selected nodes.
            try
            {
                // Order: AddPoints, separator, Remove, Import, Export.
                toolStripMenuItems.Add(this.GetAddPointsToolStripItem(element));
                toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Separator]);
                toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
                toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Import]);
                toolStripMenuItems.Add(this.GetExportToolStripItem(element));
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Edge roots get the category menu without Import and Export.
        /// </summary>
        private void AddEdgeStripItems(ToolStripMenuItem3DCollection toolStripMenuItems, int selectCount, NetElement3D element)
        {
            toolStripMenuItems.Add(this.GetAddPointsToolStripItem(element));
            toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItem3DType.Separator]);
            toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
        }

        /// <summary>
        /// 清除所有NetInstance节点
        /// </summary>
        private void ClearAllInstance()
        {
            try
            {
                // Instances are removed one at a time through the active instance until the combo
                // is empty. Each removal drops one combo item. When no active instance can be
                // reached, the remaining items are cleared and the loop stops.
                while (!this.m_comboBoxNetInstances.Items.Count.Equals(0))
                {
                    if (this.ActiveNetInstance == null)
                    {
                        this.m_comboBoxNetInstances.Items.Clear();
                        break;
                    }
                    this.RemoveNetInstance();
                }
                // Once the combo box is empty, all five main buttons are disabled and the flight
                // buttons and guide layer are updated for the empty state.
                this.m_toolStripButtonAddStop.Enabled = false;
                this.m_toolStripButtonMoveStop.Enabled = false;
                this.m_toolStripButtonRun.Enabled = false;
                this.m_toolStripButtonSetting.Enabled = false;
                this.m_toolStripButtonRemove.Enabled = false;
                CheckToolbuttonVisible();
                CheckToolbuttonEnable();
                ClearGuideModel();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors a user's tree selection into the scene.
        /// </summary>
        private void m_treeViewParameter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // TreeViewAction.Unknown marks a selection set from code, such as
            // ElementSelectChanged, UpdateTree or the move methods, so those never start a scene
            // selection update.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Parent != null)
                {
                    selectNode();
                    return;
                }
                // Selecting a root clears the selections of every category layer, as
                // NodeMouseClick does, but looks the layers up as map layers.
                foreach (TreeNode n in m_treeViewParameter.Nodes)
                {
                    NetElement3D elment = n.Tag as NetElement3D;
                    //获取节点对应数据集
                    DatasetVector tempDataset = this.ActiveNetInstance.GetTempDataset(elment.ElementType);
                    //通过数据集获取图层 结果图层为空 属于正常现象
                    SuperMap.Mapping.Layer m_layer = this.NetForm.GetLayer(tempDataset) as Layer;
                    //判断图层不为空，并进行selection的清除
                    if (m_layer != null)
                    {
                        if (m_layer.Selection != null && m_layer.Selection.Count > 0)
                        {
                            m_layer.Selection.Clear();
                            this.ActiveNetInstance.NetLayer.Layer.Selection.Clear();
                            this.m_netForm.GetNodeLayer<Layer3D>().Selection.Clear();
                        }
                    }
                }
                // The form's selected elements are cleared and the weight geometry display is
                // updated after the loop.
                m_netForm.ClearSelectedElements();
                this.m_netForm.ShowUpdateWeightGeo();
            }

        }

        /// <summary>
        /// Moves keyboard focus to the toolbar when the pointer enters it. If the tree had focus,
        /// its LostFocus handler runs and grays the selected nodes.
        /// </summary>
        private void m_toolStripParameter_MouseEnter(object sender, EventArgs e)
        {
            this.m_toolStripParameter.Focus();
        }

        #region 飞行

        /// <summary>
        /// True when the active instance's scene has any KML layer. The scan runs on every read,
        /// and the form is assumed to be a scene form.
        /// </summary>
        public bool IsKmlLoad
        {
            get
            {
                // With no active instance, the value from the last scan is returned. With layers
                // [terrain, KML], for example, the scan stops at the KML layer and returns true.
                if (ActiveNetInstance != null)
                {
                    Scene scene = ((ActiveNetInstance.NetLayer.NetForm.Form as IFormScene).SceneControl).Scene;
                    if (scene != null)
                    {
                        m_isKmlLoad = false;
                        foreach (Layer3D layer in scene.Layers)
                        {
                            if (layer is Layer3DKML)
                            {
                                m_isKmlLoad = true;
                                break;
                            }
                        }
                    }
                }
                return m_isKmlLoad;
            }
        }
        /// <summary>
        /// Play button: with no KML layer in the scene, a click only rebuilds the guide and centers
        /// it; playing needs IsKmlLoad to be true.
        /// </summary>
        private void m_toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            if (IsKmlLoad == false)
            {
                m_pathGuide = new PathGuide3D(m_model, m_flytime);
                m_pathGuide.Instance = this.ActiveNetInstance;
                m_pathGuide.GuidePath = this.ActiveNetInstance.Result.TransportationAnalystResult.Routes[0];
                //CurrentnodeAnimation程序开始时未恢复到起始帧
                m_start = false;
                m_pathGuide.Stop();
                m_pathGuide.StartPointCenter();
                return;
            }
            // The tooltip holds the play state. In the Play state a click starts the guide,
            // switches to the pause icon and tooltip, enables stop and disables Set.
            if (m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Play)
            {
                m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Pause;
                m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Pause3D;
                m_toolStripButtonDele.Enabled = true;
                m_toolStripButtonSet.Enabled = false;
                m_start = false;
                m_pathGuide.Start();
                return;
            }
            // In the Pause state a click pauses the guide and switches back to the play icon and
            // tooltip.
            if (m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Pause)
            {
                m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
                m_pathGuide.Pause();
                return;
            }
        }

        /// <summary>
        /// 控制工具条按钮是否可见
        /// </summary>
        private void CheckToolbuttonVisible()
        {

            // Play, stop, Set and their separator are shown together only for a FindPath instance
            // with path guide on.
            if (this.ActiveNetInstance != null
               && this.ActiveNetInstance.InstanceType == Instance3DType.FindPath
               && this.ActiveNetInstance.Parameter.IsOpenpathGuide)
            {
                this.m_toolStripButtonPlay.Visible = true;
                this.m_toolStripButtonDele.Visible = true;
                this.m_toolStripButtonSet.Visible = true;
                this.m_toolStripSeparator.Visible = true;
            }
            else
            {
                this.m_toolStripButtonPlay.Visible = false;
                this.m_toolStripButtonDele.Visible = false;
                this.m_toolStripButtonSet.Visible = false;
                this.m_toolStripSeparator.Visible = false;
            }
        }
        /// <summary>
        /// 控制飞行按钮可操作性
        /// </summary>
        private void CheckToolbuttonEnable()
        {
            // Flight buttons are enabled only when the active instance has a transportation result
            // and a guide exists. The instance's Result object must be non-null for this check.
            if (this.ActiveNetInstance != null && this.ActiveNetInstance.Result.TransportationAnalystResult != null && m_pathGuide != null)
            {
                this.m_toolStripButtonPlay.Enabled = true;
                this.m_toolStripButtonDele.Enabled = true;
                this.m_toolStripButtonSet.Enabled = true;
            }
            else
            {
                this.m_toolStripButtonPlay.Enabled = false;
                this.m_toolStripButtonDele.Enabled = false;
                this.m_toolStripButtonSet.Enabled = false;
            }

            // MoveStop is enabled only for FindPath, which overrides enables made by callers
            // before this runs, such as the NetForm setter.
            if (this.ActiveNetInstance != null && (this.ActiveNetInstance.InstanceType == Instance3DType.FindPath))
            {
                this.m_toolStripButtonMoveStop.Enabled = true;
            }
            else
            {
                this.m_toolStripButtonMoveStop.Enabled = false;
                // Leaving a non-FindPath instance in MovePoint mode would keep a mode with no
                // enabled button, so the form is reset to None.
                if (this.m_netForm != null && this.m_netForm.EditAction == NetworkEditAction.MovePoint)
                {
                    this.m_netForm.EditAction = NetworkEditAction.None;
                }
            }
        }
        /// <summary>
        /// 清除原飞船线路与涂层
        /// </summary>
        private void ClearGuideModel()
        {
            // Stops the current flight, then removes the guide's KML layer from the active scene
            // form.
            if (m_pathGuide != null)
            {
                m_pathGuide.CurrentFlyManager.Stop();
            }
            var index = -1;
            // Uses the application's active form, which may differ from the bound network form.
            if (Application.ActiveForm is IFormScene)
            {
                Layer3Ds nNodeLayer = (Application.ActiveForm as IFormScene).SceneControl.Scene.Layers;
                foreach (Layer3D layer in nNodeLayer)
                {
                    // The guide layer is found by being a KML layer named "Pathguide".
                    if (layer is Layer3DKML && layer.Name == "Pathguide")
                    {
                        index = (Application.ActiveForm as IFormScene).SceneControl.Scene.Layers.IndexOf(layer.Name);
                    }
                    // The index is set only on a match, so at most one layer is removed before the
                    // loop ends.
                    if (index > -1)
                    {
                        (Application.ActiveForm as IFormScene).SceneControl.Scene.Layers.Remove(index);
                        // The layer tree is refreshed so it no longer lists the removed layer.
                        var layerTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                        if (layerTree != null)
                        {
                            layerTree.Refresh();
                        }
                        break;
                    }
                }
                m_start = true;
            }
        }
        /// <summary>
        /// Stop button: with no KML layer in the scene, a click rebuilds the guide and centers it,
        /// the same as the Play handler.
        /// </summary>
        private void toolStripButtonDele_Click(object sender, EventArgs e)
        {
            if (IsKmlLoad == false)
            {
                m_pathGuide = new PathGuide3D(m_model, m_flytime);

                m_pathGuide.Instance = this.ActiveNetInstance;
                m_pathGuide.GuidePath = this.ActiveNetInstance.Result.TransportationAnalystResult.Routes[0];
                //CurrentnodeAnimation程序开始时未恢复到起始帧
                m_start = false;
                m_pathGuide.Stop();
                m_pathGuide.StartPointCenter();
                return;
            }
            else
            {
                // Otherwise the guide is stopped and the buttons return to their idle state: play
                // icon and tooltip, stop disabled, Set enabled.
                m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
                m_pathGuide.Stop();
                m_toolStripButtonDele.Enabled = false;
                m_toolStripButtonSet.Enabled = true;

            }
        }
        /// <summary>
        /// Opens the path guide settings and applies them to the current guide, which must exist;
        /// the button is enabled only when CheckToolbuttonEnable found one.
        /// </summary>
        private void m_toolStripButtonSet_Click(object sender, EventArgs e)
        {
            // The dialog is created once with the total distance from the result's first weight.
            if (pathguideSetting == null)
            {
                pathguideSetting = new _FormPathGuideSetting(ActiveNetInstance.Result.TransportationAnalystResult.Weights[0]);
            }
            // The distance is refreshed on every opening, because a new run may have changed the
            // result.
            pathguideSetting.SumDistance = ActiveNetInstance.Result.TransportationAnalystResult.Weights[0];
            if (pathguideSetting.ShowDialog() == DialogResult.OK)
            {
                // On OK the model, duration and loop mode are copied into both the guide and the
                // fields, so guides rebuilt later use the same settings.
                m_model = pathguideSetting.Model;
                m_pathGuide.Model = m_model;
                m_pathGuide.Sumtime = pathguideSetting.Suntime;
                m_flytime = pathguideSetting.Suntime;
                m_pathGuide.SetGuideModel();
                m_pathGuide.SetPathGuid();
                m_pathGuide.CurrentFlyManager.Duration = pathguideSetting.Suntime;
                m_isLoop = pathguideSetting.IsLoop;
                // The loop flag chooses between PlayMode.Loop and PlayMode.Once.
                m_pathGuide.PlayMode = m_isLoop ? PlayMode.Loop : PlayMode.Once;
            }
        }

        /// <summary>
        /// Keeps the buttons in step with the fly manager's status.
        /// </summary>
        private void CurrentFlyManager_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            // Stop returns the Play button to its play state, stops the guide, enables Set and
            // disables stop.
            if (m_pathGuide.CurrentFlyManager.Status == FlyStatus.Stop)
            {
                m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
                m_pathGuide.Stop();
                m_toolStripButtonSet.Enabled = true;
                m_toolStripButtonDele.Enabled = false;
                m_start = false;
            }
            // Settings cannot be changed while the flight plays.
            if (m_pathGuide.CurrentFlyManager.Status == FlyStatus.Play)
            {
                m_toolStripButtonSet.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the buttons when the animation reaches its end or sits at its start.
        /// </summary>
        private void CurrentnodeAnimation_TimePositionChanged(object sender, TimePositionChangedEventArgs e)
        {
            // Reaching the animation's length ends a non-looping run: buttons go back to idle and
            // the guide stops.
            if (this.m_pathGuide.CurrentnodeAnimation.TimePostition == this.m_pathGuide.CurrentnodeAnimation.Length && this.m_isLoop ==false)
            {
                m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
                m_toolStripButtonSet.Enabled = true;
                m_toolStripButtonDele.Enabled = false;
                this.m_pathGuide.Stop();
                m_start = false;
            }
            // At position 0 while showing Pause, the buttons are put back to the play state.
            if (this.m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Pause && this.m_pathGuide.CurrentnodeAnimation.TimePostition == 0)
            {
                m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
                m_toolStripButtonSet.Enabled = true;
                m_toolStripButtonDele.Enabled = false;
            }
            // At position 0 in the play state, Set is enabled and stop disabled.
            if (this.m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Play && this.m_pathGuide.CurrentnodeAnimation.TimePostition == 0)
            {
                m_toolStripButtonSet.Enabled = true;
                m_toolStripButtonDele.Enabled = false;
            }
        }
        /// <summary>
        /// 飞船时间
        /// </summary>
        /// <param name="isRegister"></param>
        private void RegistPlayEvent(bool isRegister)
        {
            // Attaches or detaches the time-position handler on the current guide's node
            // animation. Detaching must happen before m_pathGuide is replaced, since the handler
            // is stored on that guide's animation.
            try
            {
                if (isRegister)
                {
                    this.m_pathGuide.CurrentnodeAnimation.TimePositionChanged += this.CurrentnodeAnimation_TimePositionChanged;
                }
                else
                {
                    this.m_pathGuide.CurrentnodeAnimation.TimePositionChanged -= this.CurrentnodeAnimation_TimePositionChanged;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
