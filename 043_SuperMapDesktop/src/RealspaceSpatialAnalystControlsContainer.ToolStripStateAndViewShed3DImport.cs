/*
 * Drives the realspace spatial analysis panel for the active scene window: it keeps the analysis
 * tree and toolbar in step with the selected nodes, and imports viewshed instances from 3D point
 * or line datasets. The layer-event switch and the tree rebuild both work on the current scene
 * window. The toolbar update first resets every button to a baseline, then turns on only what the
 * analysis type and the selected node kind allow. Saved selections are restored by matching
 * analysis types or instances against the rebuilt tree. Each import shows a dialog, decides
 * whether each parameter is a field, a fixed number or a default, then creates one instance per
 * record. Every method catches its exceptions and writes only the stack trace to the application
 * output.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;
    using SuperMap.Desktop.Properties;
    using SightlineResult = SuperMap.Realspace.SpatialAnalyst.Sightline.SightlineResult;

    internal partial class RealspaceSpatialAnalystControlsContainer : SuperMap.Desktop.UI.UIUserControl
    {
        #region 方法
        /// <summary>
        /// 添加或者删除图层增加或减少事件
        /// </summary>
        /// <param name="isRegister">true：注册，false：销毁</param>
        private void RegistLayersEvent(bool isRegister)
        {
            // Both branches use the same guard, so with no scene window, no scene control, or a
            // disposed control, the call does nothing. Calls should be paired one register to one
            // unregister, because adding the same handler twice makes it run twice on each event.
            try
            {
                if (isRegister)
                {
                    if (m_currentFormScene != null && m_currentFormScene.SceneControl != null && !m_currentFormScene.SceneControl.IsDisposed)
                    {
                        //注册添加和移除图层处理事件
                        m_currentFormScene.SceneControl.Scene.Layers.Layer3DAdded += this.Layers_Layer3DAdded;
                        // The removed and visibility-changed events are handled too, so the panel
                        // reacts to layers disappearing or being hidden as well as to layers being
                        // added.
                        m_currentFormScene.SceneControl.Scene.Layers.Layer3DRemoved += this.Layers_Layer3DRemoved;
                        m_currentFormScene.SceneControl.Scene.Layers.Layer3DVisibleChanged += this.Layers_Layer3DVisibleChanged;
                    }
                }
                else
                {
                    // Unregistering must happen while the old scene control is still alive; once
                    // it is disposed this guard skips the removal.
                    if (m_currentFormScene != null && m_currentFormScene.SceneControl != null && !m_currentFormScene.SceneControl.IsDisposed)
                    {
                        //注销添加和移除图层处理事件
                        m_currentFormScene.SceneControl.Scene.Layers.Layer3DAdded -= this.Layers_Layer3DAdded;
                        m_currentFormScene.SceneControl.Scene.Layers.Layer3DRemoved -= this.Layers_Layer3DRemoved;
                        m_currentFormScene.SceneControl.Scene.Layers.Layer3DVisibleChanged -= this.Layers_Layer3DVisibleChanged;
                    }
                }

            }
            catch (Exception e)
            {
                // Only the stack trace is written, not the exception message, and the exception is
                // not rethrown to the caller.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新当前窗口分析实例的树状表
        /// </summary>
        private void RefreshInstancesTree()
        {
            // The tree is rebuilt only from the entry of m_analystInstances whose key equals
            // CurrentFormScene; entries for other scene windows are left untouched.
            try
            {
                // m_analystInstances maps each scene window to a dictionary from analysis type to
                // that type's instance collection, so one loop step visits one scene window.
                foreach (KeyValuePair<IFormScene, Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances>> item in m_analystInstances)
                {
                    if (item.Key.Equals(this.CurrentFormScene))
                    {
                        foreach (KeyValuePair<RealspaceSpatialAnalystType, RealspaceAnalystInstances> analystType in item.Value)
                        {
                            // The type node is looked up rather than created, so a top-level node
                            // must already exist for each analysis type stored in the dictionary.
                            TreeNode analystTypeNode = this.GetAnalaystTypeNode(analystType.Key);
                            // The children are cleared and rebuilt as new node objects, so any old
                            // node reference no longer points into the tree; GetSelectNodes
                            // therefore matches by type or instance, not by node identity.
                            analystTypeNode.Nodes.Clear();
                            foreach (RealspaceAnalystInstance analystInstance in analystType.Value)
                            {
                                TreeNode instanceNode = new AnalystInstanceTreeNode(analystInstance.Name, analystInstance);
                                analystTypeNode.Nodes.Add(instanceNode);
                                // Tag also holds the instance, so code that reads Tag, such as the
                                // skyline branch of UpdateToolStripState, gets the analysis
                                // instance back.
                                instanceNode.Tag = analystInstance;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 获取当前要显示的的是否显示的状态
        /// </summary>
        private CheckState GetIsVisibleState()
        {
            // With no selected nodes, the result stays Checked.
            CheckState visibleState = CheckState.Checked;
            try
            {
                if (this.m_treeViewInstances.SelectedNodes != null && this.m_treeViewInstances.SelectedNodes.Count > 0)
                {
                    // The ImageKey doubles as the visibility flag: only the key "Visible" maps to
                    // Checked, and any other key maps to Unchecked.
                    string imageKey = this.m_treeViewInstances.SelectedNodes[0].ImageKey;
                    visibleState = imageKey == "Visible" ? CheckState.Checked : CheckState.Unchecked;
                    // Each later node is compared with the first node's key, not with "Visible".
                    // Example: keys Visible, Visible, Hidden give Checked from the first node,
                    // then the third differs, so the result is Indeterminate. Two identical
                    // non-"Visible" keys give Unchecked.
                    for (int i = 1; i < this.m_treeViewInstances.SelectedNodes.Count; i++)
                    {
                        if (!this.m_treeViewInstances.SelectedNodes[i].ImageKey.Equals(imageKey))
                        {
                            visibleState = CheckState.Indeterminate;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return visibleState;
        }

        /// <summary>
        /// 依据树状分析实例表的选中节点的状态来确定工具栏按钮的可用性设置
        /// </summary>
        /// <param name="instanceType">空间分析类型</param>
        /// <param name="treeNode">树状表的选中节点，null表示没有选中的节点</param>
        /// <param name="nodeCount">树状表的选中节点个数</param>
        private void UpdateToolStripState(RealspaceSpatialAnalystType instanceType, TreeNode treeNode, int nodeCount)
        {
            // treeNode is dereferenced in most branches below, so a null node with a type other
            // than None raises an exception here, which is then logged.
            try
            {
                // Baseline: every action button is disabled, Add is shown, and Execute, select
                // route and save barrier point are hidden. An analysis type not listed in the
                // switch, or None, leaves the toolbar in this state.
                this.m_toolStripButtonExcute.Enabled = false;
                this.m_toolStripButtonSelectRoute.Enabled = false;
                this.m_toolStripButtonAdd.Enabled = false;
                this.m_toolStripButtonAdd.Enabled = false;
                this.m_toolStripButtonDelete.Enabled = false;
                this.m_toolStripButtonImport.Enabled = false;
                this.m_toolStripButtonExport.Enabled = false;
                this.m_toolStripButtonSaveBarrierPoint.Enabled = false;

                // Import, Export and toolStripSeparator2 are not reset here, so their visibility
                // stays as the last case that ran left it until a case sets them again.
                this.m_toolStripButtonAdd.Visible = true;
                this.m_toolStripButtonExcute.Visible = false;
                this.m_toolStripButtonSelectRoute.Visible = false;
                this.toolStripSeparator1.Visible = true;
                this.m_toolStripButtonSaveBarrierPoint.Visible = false;

                // For None nothing beyond the baseline is applied, which leaves every action
                // disabled.
                if (instanceType != RealspaceSpatialAnalystType.None)
                {
                    // The switch runs when at most one node is selected, or when the given node is
                    // not a type node. Example: two type nodes selected (nodeCount 2,
                    // AnalystTypeTreeNode) keep the baseline; three nodes with an instance node
                    // passed in still go through the switch.
                    if (nodeCount <= 1 || !(treeNode is AnalystTypeTreeNode))
                    {
                        switch (instanceType)
                        {

                            //等值线分析
                            case RealspaceSpatialAnalystType.ContourMap:
                                // Contour analysis shows the select-route button as a region
                                // picker. Its enabled state is decided only by
                                // CheckSelectRouteButtonEnabled, and only when a scene window
                                // exists; otherwise it stays disabled from the baseline.
                                this.m_toolStripButtonSelectRoute.Visible = true;
                                this.m_toolStripButtonSelectRoute.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_MousePickRegoin3D;
                                this.toolStripSeparator2.Visible = true;
                                this.m_toolStripButtonImport.Visible = true;
                                this.m_toolStripButtonExport.Visible = true;

                                this.m_toolStripButtonAdd.Enabled = true;
                                if (this.m_currentFormScene != null)
                                {
                                    //增加判断选择路线的可用和不可用
                                    this.CheckSelectRouteButtonEnabled();
                                }
                                // Instance node: delete removes that instance and export is
                                // allowed, but import is off. Any other node kind is treated as
                                // the type node: import is on, delete means delete all, and delete
                                // and export are enabled only when the type has at least one
                                // child.
                                if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonImport.Enabled = false;
                                    this.m_toolStripButtonExport.Enabled = true;
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                }
                                else
                                {
                                    this.m_toolStripButtonImport.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;
                                    // Delete all and export stay disabled for an empty type node
                                    // because there is nothing to act on.
                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonDelete.Enabled = true;
                                        this.m_toolStripButtonExport.Enabled = true;
                                    }
                                }
                                break;

                            //淹没分析
                            case RealspaceSpatialAnalystType.Flood:
                                // Flood analysis uses the same toolbar layout and rules as contour
                                // analysis, including the region-picking select-route button.
                                this.m_toolStripButtonSelectRoute.Visible = true;
                                this.m_toolStripButtonSelectRoute.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_MousePickRegoin3D;
                                this.toolStripSeparator2.Visible = true;
                                this.m_toolStripButtonImport.Visible = true;
                                this.m_toolStripButtonExport.Visible = true;

                                this.m_toolStripButtonAdd.Enabled = true;
                                if (this.m_currentFormScene != null)
                                {
                                    //增加判断选择路线的可用和不可用
                                    this.CheckSelectRouteButtonEnabled();
                                }
                                if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonImport.Enabled = false;
                                    this.m_toolStripButtonExport.Enabled = true;
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                }
                                else
                                {
                                    this.m_toolStripButtonImport.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;
                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonDelete.Enabled = true;
                                        this.m_toolStripButtonExport.Enabled = true;
                                    }
                                }
                                break;

                            //通视分析
                            case RealspaceSpatialAnalystType.SightLine:
                                // Sightline analysis never shows select route; instead it shows
                                // the save barrier point button, which is enabled only when some
                                // sight line is blocked.
                                this.m_toolStripButtonSaveBarrierPoint.Visible = true;
                                this.m_toolStripButtonImport.Visible = true;
                                this.m_toolStripButtonExport.Visible = true;

                                this.m_toolStripButtonAdd.Enabled = true;
                                // Unlike the other types, a selected sightline instance keeps
                                // import enabled alongside export and delete.
                                if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonImport.Enabled = true;
                                    this.m_toolStripButtonExport.Enabled = true;
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                    bool invisibleBarrierExisted = false;
                                    //判断当前选中的分析实例选中末端的通视线，并判断该通视线中是否有被遮挡点
                                    SightlineInstance sightlineInstance = (treeNode as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                                    // Each target point of the instance has one result. The scan
                                    // stops at the first result that is not null and not visible.
                                    // Example: three targets that are visible, blocked, visible
                                    // stop at index 1 and enable saving. Null results count as not
                                    // blocked.
                                    int sightlineCount = sightlineInstance.Sightline.GetTargetPointCount();
                                    for (int i = 0; i < sightlineCount; i++)
                                    {
                                        SightlineResult result = sightlineInstance.Sightline.GetSightlineResult(i);
                                        if (result != null && !result.Visible)
                                        {
                                            invisibleBarrierExisted = true;
                                            break;
                                        }
                                    }
                                    this.m_toolStripButtonSaveBarrierPoint.Enabled = invisibleBarrierExisted;
                                }
                                else if (treeNode is AnalystTypeTreeNode)
                                {
                                    // When a type node is selected, it is
                                    // m_toolstripItemSaveBarrierPoint whose visibility and enabled
                                    // state are set, and its enabled state is decided after
                                    // scanning every instance under the type.
                                    this.m_toolstripItemSaveBarrierPoint.Visible = true;
                                    this.m_toolStripButtonImport.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;
                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonDelete.Enabled = true;
                                        this.m_toolStripButtonExport.Enabled = true;
                                    }
                                    //遍历通视分析类型下的所有通视线，判断是否有被遮挡点
                                    bool invisibleBarrierExisted = false;
                                    // Each child is cast to AnalystInstanceTreeNode holding a
                                    // SightlineInstance, so any other child kind gives a null and
                                    // an exception. The outer break stops the scan once any
                                    // instance has a blocked target.
                                    foreach (System.Windows.Forms.TreeNode instanceNode in treeNode.Nodes)
                                    {
                                        SightlineInstance sightlineInstance = (instanceNode as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                                        int sightlineCount = sightlineInstance.Sightline.GetTargetPointCount();
                                        for (int i = 0; i < sightlineCount; i++)
                                        {
                                            SightlineResult result = sightlineInstance.Sightline.GetSightlineResult(i);
                                            if (result != null && !result.Visible)
                                            {
                                                invisibleBarrierExisted = true;
                                                break;
                                            }
                                        }
                                        if (invisibleBarrierExisted) break;
                                    }

                                    this.m_toolstripItemSaveBarrierPoint.Enabled = invisibleBarrierExisted;
                                }
                                else if (treeNode is TargetPointTreeNode)
                                {
                                    //通视线的叶节点
                                    this.m_toolstripItemSaveBarrierPoint.Visible = true;
                                    // A target point leaf can be deleted or exported on its own,
                                    // but import is off because an import creates whole instances.
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonImport.Enabled = false;
                                    this.m_toolStripButtonExport.Enabled = true;
                                    //判断选中的通视线是否有遮挡点
                                    SightlineInstance sightlineInstance = (treeNode.Parent as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                                    bool invisibleBarrierExisted = false;
                                    foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                                    {
                                        // Only selected targets whose ImageKey is "Visible" are
                                        // checked; hidden targets never enable saving, even if
                                        // they are blocked.
                                        if (node.ImageKey.Equals("Visible"))
                                        {
                                            SightlineResult result = sightlineInstance.Sightline.GetSightlineResult(sightlineInstance.GetTargetPointIndex(node.Text));
                                            if (result != null && !result.Visible)
                                            {
                                                invisibleBarrierExisted = true;
                                                break;
                                            }
                                        }
                                    }

                                    this.m_toolStripButtonSaveBarrierPoint.Enabled = invisibleBarrierExisted;


                                }


                                break;

                            //天际线分析
                            case RealspaceSpatialAnalystType.SkyLine:
                                // Skyline analysis swaps Add for Execute and hides import. Execute
                                // is always enabled, while delete and export follow IsBuild.
                                this.m_toolStripButtonExcute.Visible = true;
                                this.m_toolStripButtonAdd.Visible = false;
                                this.toolStripSeparator2.Visible = false;
                                this.m_toolStripButtonImport.Visible = false;
                                this.m_toolStripButtonExport.Visible = true;
                                this.m_toolStripButtonExcute.Enabled = true;
                                // The instance is read from Tag with an as-cast, so the selected
                                // node must carry a SkylineInstance or the next line throws.
                                // Before the instance is built, delete and export stay disabled.
                                SkylineInstance skylineInstance = treeNode.Tag as SkylineInstance;
                                this.m_toolStripButtonDelete.Enabled = skylineInstance.IsBuild;
                                this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;

                                this.m_toolStripButtonExport.Enabled = skylineInstance.IsBuild;
                                break;

                            //坡度分析
                            case RealspaceSpatialAnalystType.Slope:
                                // Slope analysis follows the contour and flood layout and rules.
                                this.m_toolStripButtonSelectRoute.Visible = true;
                                this.m_toolStripButtonSelectRoute.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_MousePickRegoin3D;
                                this.toolStripSeparator2.Visible = true;
                                this.m_toolStripButtonImport.Visible = true;
                                this.m_toolStripButtonExport.Visible = true;

                                this.m_toolStripButtonAdd.Enabled = true;
                                if (this.m_currentFormScene != null)
                                {
                                    this.CheckSelectRouteButtonEnabled();

                                }
                                if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonImport.Enabled = false;
                                    this.m_toolStripButtonExport.Enabled = true;
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                }
                                else
                                {
                                    this.m_toolStripButtonImport.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;
                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonDelete.Enabled = true;
                                        this.m_toolStripButtonExport.Enabled = true;
                                    }
                                }
                                break;

                            //可视域分析

                            case RealspaceSpatialAnalystType.ViewShed:
                                // Viewshed analysis has no select-route button. Add is enabled
                                // only for a type node or an instance node, so any other node kind
                                // keeps the baseline with everything disabled.
                                this.m_toolStripButtonImport.Visible = true;
                                this.toolStripSeparator2.Visible = true;
                                this.m_toolStripButtonExport.Visible = true;
                                if (treeNode is AnalystTypeTreeNode)
                                {
                                    // For a type node, Add and import are enabled. Delete all and
                                    // export depend on whether the type already has instances.
                                    this.m_toolStripButtonAdd.Enabled = true;
                                    this.m_toolStripButtonImport.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;
                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonExport.Enabled = true;
                                        this.m_toolStripButtonDelete.Enabled = true;
                                    }
                                }
                                else if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonAdd.Enabled = true;
                                    this.m_toolStripButtonImport.Enabled = false;
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonExport.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                }
                                break;

                            //动态可视域分析
                            case RealspaceSpatialAnalystType.ViewShedDynamic:
                                // Dynamic viewshed reuses the select-route button with a
                                // route-drawing tooltip, and enables it directly from the scene
                                // layers instead of calling CheckSelectRouteButtonEnabled.
                                this.m_toolStripButtonSelectRoute.Visible = true;
                                this.m_toolStripButtonSelectRoute.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_MouseViewshed3DDynamicLine;
                                this.toolStripSeparator2.Visible = true;
                                this.m_toolStripButtonImport.Visible = true;
                                this.m_toolStripButtonExport.Visible = true;
                                if (treeNode is AnalystTypeTreeNode)
                                {
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;

                                    this.m_toolStripButtonAdd.Enabled = true;
                                    this.m_toolStripButtonImport.Enabled = true;
                                    //当前场景有三维线对象的图层时，选择路线按钮才可用
                                    if (this.m_currentFormScene != null)
                                    {
                                        foreach (Layer3D tempLayer in this.m_currentFormScene.SceneControl.Scene.Layers)
                                        {
                                            if (tempLayer.Type == Layer3DType.Dataset && (tempLayer as Layer3DDataset).Dataset.Type == DatasetType.Line3D)
                                            {
                                                this.m_toolStripButtonSelectRoute.Enabled = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonExport.Enabled = true;
                                        this.m_toolStripButtonDelete.Enabled = true;
                                    }

                                }
                                else if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                    this.m_toolStripButtonAdd.Enabled = true;
                                    // The same Line3D layer scan runs for an instance node, so a
                                    // route can be picked for an existing instance as well as for
                                    // a new one.
                                    if (this.m_currentFormScene != null)
                                    {
                                        foreach (Layer3D tempLayer in this.m_currentFormScene.SceneControl.Scene.Layers)
                                        {
                                            if (tempLayer.Type == Layer3DType.Dataset && (tempLayer as Layer3DDataset).Dataset.Type == DatasetType.Line3D)
                                            {
                                                this.m_toolStripButtonSelectRoute.Enabled = true;
                                                break;
                                            }
                                        }
                                    }
                                    this.m_toolStripButtonImport.Enabled = false;
                                    this.m_toolStripButtonExport.Enabled = true;
                                    this.m_toolStripButtonDelete.Enabled = true;
                                }
                                break;

                            //阴影分析
                            case RealspaceSpatialAnalystType.Shadow:
                                // Shadow analysis uses the region-picking select-route button like
                                // contour analysis, but import is enabled whatever node kind is
                                // selected.
                                this.m_toolStripButtonSelectRoute.Visible = true;
                                this.m_toolStripButtonSelectRoute.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_MousePickRegoin3D;
                                this.toolStripSeparator2.Visible = true;
                                this.m_toolStripButtonImport.Visible = true;
                                this.m_toolStripButtonExport.Visible = true;

                                this.m_toolStripButtonAdd.Enabled = true;
                                if (this.m_currentFormScene != null)
                                {
                                    this.CheckSelectRouteButtonEnabled();
                                }
                                this.m_toolStripButtonImport.Enabled = true;
                                // An instance node enables single delete and export; a type node
                                // enables delete all and export only when it has children.
                                if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                    this.m_toolStripButtonExport.Enabled = true;
                                }
                                else
                                {
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;
                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonDelete.Enabled = true;
                                        this.m_toolStripButtonExport.Enabled = true;
                                    }
                                }

                                break;

                            //纵剖面分析
                            case RealspaceSpatialAnalystType.Profile:
                                // Profile analysis hides import and its separator. Export is
                                // enabled only for an instance node; a type node with children
                                // gets delete all but not export.
                                this.toolStripSeparator2.Visible = false;
                                this.m_toolStripButtonImport.Visible = false;
                                this.m_toolStripButtonExport.Visible = true;
                                this.m_toolStripButtonAdd.Enabled = true;
                                if (treeNode is AnalystInstanceTreeNode)
                                {
                                    this.m_toolStripButtonDelete.Enabled = true;
                                    this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                                    this.m_toolStripButtonExport.Enabled = true;
                                }
                                else
                                {
                                    this.m_toolStripButtonDelete.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_DeleteAll;
                                    if (treeNode.Nodes.Count > 0)
                                    {
                                        this.m_toolStripButtonDelete.Enabled = true;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 递归去选中在树状列表中的选中节点
        /// </summary>
        /// <param name="node">待清除选中状态的树节点</param>
        private void SetNodesBackColor(TreeNode node)
        {
            try
            {
                // Color.Empty returns the node to the tree's default background, which removes any
                // highlight set earlier.
                node.BackColor = System.Drawing.Color.Empty;
                if (node.Nodes != null && node.Nodes.Count > 0)
                {
                    // Each child is cleared, then recursed into, so every descendant at any depth
                    // is reset; the recursion depth equals the depth of the subtree.
                    foreach (TreeNode nd in node.Nodes)
                    {
                        nd.BackColor = System.Drawing.Color.Empty;
                        SetNodesBackColor(nd);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 获取所选择的树节点
        /// </summary>
        private List<TreeNode> GetSelectNodes()
        {
            // An empty list is returned when nothing was saved, when the current scene has no
            // saved nodes, or after a logged exception; a partial list may be returned if matching
            // fails midway.
            List<TreeNode> selectNodes = new List<TreeNode>();
            try
            {
                if (this.m_selectNodes != null && this.m_selectNodes.Count > 0)
                {
                    // Saved selections are kept per scene window, so switching windows restores
                    // each window's own selection.
                    List<TreeNode> savedNodes = this.m_selectNodes[this.m_currentFormScene];
                    if (savedNodes != null && savedNodes.Count > 0)
                    {
                        // The kind of the first saved node decides the matching mode, so every
                        // saved node is expected to be of that same kind.
                        TreeNode node = savedNodes[0];
                        int j = 0;
                        if (node is AnalystTypeTreeNode)
                        {
                            // Tree nodes are walked in order with j pointing at the next saved
                            // node, so the saved list must follow tree order. Example: saved
                            // [Flood, Slope] against tree order [ContourMap, Flood, Slope] matches
                            // both and stops at j == 2. Saved [Slope, Flood] matches only Slope,
                            // because Flood was passed over while waiting for Slope.
                            foreach (TreeNode item in this.m_treeViewInstances.Nodes)
                            {
                                if ((item as AnalystTypeTreeNode).AnalystType == (savedNodes[j] as AnalystTypeTreeNode).AnalystType)
                                {
                                    // The expanded state is copied from the saved node, so the
                                    // restored tree shows the same open branches.
                                    if (savedNodes[j].IsExpanded)
                                    {
                                        item.Expand();
                                    }
                                    selectNodes.Add(item);
                                    j++;
                                    if (j == savedNodes.Count)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        else if (node is AnalystInstanceTreeNode)
                        {
                            // Only the children of the first saved instance's type node are
                            // searched, so saved instances under a different type are not found.
                            foreach (TreeNode item in this.GetAnalaystTypeNode((node as AnalystInstanceTreeNode).AnalystInstance.AnalystType).Nodes)
                            {
                                // Matching compares instance references, which still match after
                                // RefreshInstancesTree, because the instances are reused even
                                // though the nodes are new.
                                if ((item as AnalystInstanceTreeNode).AnalystInstance == (savedNodes[j] as AnalystInstanceTreeNode).AnalystInstance)
                                {
                                    if (savedNodes[j].IsExpanded)
                                    {
                                        item.Expand();
                                    }
                                    selectNodes.Add(item);
                                    j++;
                                    if (j == savedNodes.Count)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return selectNodes;
        }

        /// <summary>
        /// 确定按钮执行动态可视域数据集解析图层的处理操作
        /// </summary>
        private void ImportViewShed3DDynamicDatasets()
        {
            try
            {
                _FormImportRouteDataset form = new _FormImportRouteDataset();
                // Nothing is imported unless the dialog returns OK; on cancel the method returns
                // without changes.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string distance = form.Distance;
                    string instanceName = form.InstanceName;
                    // Distance text is read in one of three ways. Empty text means automatic,
                    // using 300. Numeric text is a fixed value for every record. Any other text is
                    // a field name read per record. Example: "" gives 300, "150" gives 150 for all
                    // records, "Dist" gives each record's Dist value.
                    double numDistance = 300;
                    bool isDistanceField = true;
                    // A dataset that is not a DatasetVector becomes null here, and the import then
                    // fails on its first use; that failure is caught and logged inside the import.
                    DatasetVector datasetVector = form.Dataset as DatasetVector;
                    if (string.IsNullOrEmpty(distance))
                    {
                        //此时为自动生成
                        isDistanceField = false;
                    }
                    else if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(distance, FieldType.Double))
                    {
                        //可以转换，说明是双精度值，此时为定值
                        numDistance = Convert.ToDouble(distance);
                        isDistanceField = false;
                    }

                    // The raw distance text is passed even in the numeric case; isDistanceField
                    // decides whether it is used as a field name or ignored.
                    this.ImportViewShed3DLine3Ds(datasetVector, distance, isDistanceField, numDistance, instanceName);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 确定按钮执行的可视域分析的处理操作
        /// </summary>
        private void ImportViewShed3DDatasets()
        {
            try
            {
                // The point-dataset dialog provides three parameters, direction, pitch and
                // distance, and each is parsed by the same empty, numeric or field-name rule.
                _FormImportViewDataset form = new _FormImportViewDataset();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string direction = form.Direction;
                    string pitch = form.Pitch;
                    string distance = form.Distance;
                    string instanceName = form.InstanceName;
                    // Automatic defaults are direction 0, pitch 0 and distance 50. They apply only
                    // when the text is empty; numeric text replaces them, and field text leaves
                    // them unused.
                    double numDirection = 0;
                    double numPitch = 0;
                    double numDistance = 50;
                    bool isDirectionField = true;
                    bool isPitchField = true;
                    bool isDistanceField = true;
                    DatasetVector datasetVector = form.Dataset as DatasetVector;
                    if (string.IsNullOrEmpty(direction))
                    {
                        //此时为自动生成
                        isDirectionField = false;
                    }
                    else if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(direction, FieldType.Double))
                    {
                        //可以转换，说明是双精度值，此时为定值
                        numDirection = Convert.ToDouble(direction);
                        isDirectionField = false;
                    }

                    // Pitch is parsed independently of direction, so each parameter can come from
                    // a field, a fixed value or the default in any combination.
                    if (string.IsNullOrEmpty(pitch))
                    {
                        //此时为自动生成
                        isPitchField = false;
                    }
                    else if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(pitch, FieldType.Double))
                    {
                        //可以转换，说明是双精度值，此时为定值
                        numPitch = Convert.ToDouble(pitch);
                        isPitchField = false;
                    }

                    if (string.IsNullOrEmpty(distance))
                    {
                        //此时为自动生成
                        isDistanceField = false;
                    }
                    else if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(distance, FieldType.Double))
                    {
                        //可以转换，说明是双精度值，此时为定值
                        numDistance = Convert.ToDouble(distance);
                        isDistanceField = false;
                    }
                    // The raw texts are passed with their flags; for any parameter whose flag is
                    // false, the import uses the numeric value and ignores the text.
                    this.ImportViewShed3DPoint3Ds(datasetVector, direction, isDirectionField, numDirection, pitch, isPitchField, numPitch, distance, isDistanceField, numDistance, instanceName);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从真实三维点数据集来导入可视域分析实例
        /// </summary>
        /// <param name="datasetVector">真实三维的数据集</param>
        /// <param name="directionField">方向字段名</param>
        /// <param name="isDirectionField">方向字段是否可用</param>
        /// <param name="numDirection">方向字段的方向值</param>
        /// <param name="pitchField">观察角度字段名</param>
        /// <param name="isPitchField">观察角度是否可用</param>
        /// <param name="numPitch">观察角度值</param>
        /// <param name="distanceField">最大显示距离字段名</param>
        /// <param name="isDistanceField">最大显示距离字段名是否可用</param>
        /// <param name="numDistance">最大显示距离字段</param>
        /// <param name="instanceNameField">实例对象的命名字段</param>
        private void ImportViewShed3DPoint3Ds(DatasetVector datasetVector, string directionField, bool isDirectionField, double numDirection, string pitchField, bool isPitchField, double numPitch, string distanceField, bool isDistanceField, double numDistance, string instanceNameField)
        {
            try
            {
                // Every record of the dataset is visited, starting from the first, and each one
                // becomes one viewshed instance.
                Recordset datasetRecordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                datasetRecordset.MoveFirst();
                // instanceNameField is used in two ways. If the dataset has a field with exactly
                // that name, each instance takes the record's value. Otherwise the text itself
                // names every instance. Example: "Name" with a Name field gives per-record names;
                // "Tower" with no such field names every instance "Tower".
                bool isExistField = false;
                if (!string.IsNullOrEmpty(instanceNameField))
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Name.Equals(instanceNameField))
                        {
                            isExistField = true;
                            break;
                        }
                    }
                }

                while (!datasetRecordset.IsEOF)
                {
                    string instanceName = instanceNameField;
                    if (isExistField)
                    {
                        instanceName = datasetRecordset.GetString(instanceNameField);
                    }
                    // A new viewshed instance is created for each record through
                    // CreateAnalystInstance, and the result is cast with as, so a
                    // non-ViewShed3DInstance result becomes null and the next assignment throws.
                    ViewShed3DInstance instance = this.CreateAnalystInstance(RealspaceSpatialAnalystType.ViewShed, instanceName) as ViewShed3DInstance;
                    // Records are expected to hold GeoPoint3D geometry; any other geometry becomes
                    // null and stops the import at that record.
                    GeoPoint3D geoPoint = datasetRecordset.GetGeometry() as GeoPoint3D;

                    // Each instance gets its own Viewshed3D bound to the current scene, which
                    // requires m_currentFormScene to be set.
                    instance.Viewshed3D = new Realspace.SpatialAnalyst.Viewshed3D(this.m_currentFormScene.SceneControl.Scene);
                    instance.Viewshed3D.ViewerPosition = new Point3D(geoPoint.X, geoPoint.Y, geoPoint.Z);

                    if (isDistanceField)
                    {
                        double value = System.Convert.ToDouble(datasetRecordset.GetFieldValue(distanceField));
                        // Field distances that are zero or negative fall back to 50. Example: -5
                        // gives 50 and 120 gives 120. The fixed numDistance is applied without
                        // this check.
                        instance.Viewshed3D.Distance = value > 0 ? value : 50;
                    }
                    else
                    {
                        instance.Viewshed3D.Distance = numDistance;
                    }

                    if (isDirectionField)
                    {
                        double value = System.Convert.ToDouble(datasetRecordset.GetFieldValue(directionField));
                        // Field directions are clamped to the range -180 to 180. Example: 200
                        // gives 180, -270 gives -180, and 45 passes unchanged after the field is
                        // read again.
                        if (value >= -180 && value <= 180)
                        {
                            instance.Viewshed3D.Direction = System.Convert.ToDouble(datasetRecordset.GetFieldValue(directionField));
                        }
                        else if (value > 180)
                        {
                            instance.Viewshed3D.Direction = 180;
                        }
                        else if (value < -180)
                        {
                            instance.Viewshed3D.Direction = -180;
                        }
                    }
                    else
                    {
                        instance.Viewshed3D.Direction = numDirection;
                    }
                    if (isPitchField)
                    {
                        double value = System.Convert.ToDouble(datasetRecordset.GetFieldValue(pitchField));
                        // Field pitches are clamped to the range -90 to 90. Example: 95 gives 90
                        // and -120 gives -90.
                        if (value <= 90 && value >= -90)
                        {
                            instance.Viewshed3D.Pitch = System.Convert.ToDouble(datasetRecordset.GetFieldValue(pitchField));
                        }
                        else if (value > 90)
                        {
                            instance.Viewshed3D.Pitch = 90;
                        }
                        else if (value < -90)
                        {
                            instance.Viewshed3D.Pitch = -90;
                        }
                    }
                    else
                    {
                        instance.Viewshed3D.Pitch = numPitch;
                    }

                    // Build runs only after position, distance, direction and pitch are all set,
                    // and the parameters panel is then refreshed from the built instance.
                    instance.Viewshed3D.Build();
                    instance.ParametersControl.UpdateData();
                    // The geometry read for this record is released before the cursor moves, so
                    // each record's geometry is freed within its own iteration.
                    CommonToolkit.ReleaseGeometry(ref geoPoint);
                    // An exception on any record ends the whole loop, and instances created for
                    // earlier records remain.
                    datasetRecordset.MoveNext();
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从真实三维线数据集来导入动态可视域分析实例
        /// </summary>
        /// <param name="datasetVector">真实三维的数据集</param>
        /// <param name="distanceField">最大显示距离字段名</param>
        /// <param name="isDistanceField">最大显示距离字段名是否可用</param>
        /// <param name="numDistance">最大显示距离字段</param>
        /// <param name="instanceNameField">实例对象的命名字段</param>
        private void ImportViewShed3DLine3Ds(DatasetVector datasetVector, string distanceField, bool isDistanceField, double numDistance, string instanceNameField)
        {
            try
            {
                // One dynamic viewshed instance is created per line record, with naming resolved
                // by the same field-or-literal rule as the point import.
                Recordset datasetRecordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                bool isExistField = false;
                if (!string.IsNullOrEmpty(instanceNameField))
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Name.Equals(instanceNameField))
                        {
                            isExistField = true;
                            break;
                        }
                    }
                }

                datasetRecordset.MoveFirst();
                while (!datasetRecordset.IsEOF)
                {
                    string instanceName = instanceNameField;
                    if (isExistField)
                    {
                        instanceName = datasetRecordset.GetString(instanceNameField);
                    }
                    ViewShed3DDynamicInstance instance = this.CreateAnalystInstance(RealspaceSpatialAnalystType.ViewShedDynamic, instanceName) as ViewShed3DDynamicInstance;
                    GeoLine3D geoline = datasetRecordset.GetGeometry() as GeoLine3D;

                    // The route is set to a clone of the record's line, while the line read from
                    // the record is released at the end of this iteration.
                    instance.PlayRoute = geoline.Clone() as GeoLine3D;
                    instance.ModelType = ModelType.Male;
                    // Model type and total play time are fixed for every imported route; the
                    // dataset supplies only the path, the distance and optionally the name.
                    instance.TotalTime = 10;
                    if (isDistanceField)
                    {
                        double value = System.Convert.ToDouble(datasetRecordset.GetFieldValue(distanceField));
                        // As in the point import, field distances that are zero or negative become
                        // 50, and fixed distances are used as given.
                        instance.Viewshed3D.Distance = value > 0 ? value : 50;
                    }
                    else
                    {
                        instance.Viewshed3D.Distance = numDistance;
                    }
                    //把第一个点作为视点
                    Point3D viewerPosition = geoline[0][0];
                    // The height is raised by the instance's BottomAltitde and RelativeDistanceZ.
                    // Example: a point at Z 10 with values 1.5 and 0.2 gives a viewer Z of 11.7.
                    viewerPosition.Z = viewerPosition.Z + instance.BottomAltitde + instance.RelativeDistanceZ;
                    instance.Viewshed3D.ViewerPosition = viewerPosition;

                    // Direction and pitch are taken from the play model's node animation rather
                    // than from fields, since the line import has no direction or pitch input.
                    instance.Viewshed3D.Direction = instance.PlayModel.NodeAnimation.Direction;
                    instance.Viewshed3D.Pitch = instance.PlayModel.NodeAnimation.Pitch;

                    // As with points, the viewshed is built only after all parameters are set,
                    // then the instance's parameter panel is refreshed.
                    instance.Viewshed3D.Build();
                    instance.ParametersControl.UpdateData();
                    CommonToolkit.ReleaseGeometry(ref geoline);
                    datasetRecordset.MoveNext();
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        #endregion

    }
}
