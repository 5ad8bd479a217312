/*
 * Manages the 3D spatial analysis panel for scene windows: it creates, lists, imports and deletes
 * analysis instances and keeps the instance tree, the toolbar buttons and the parameter panel in
 * step. Instances are cached per scene window and then per analysis type in m_analystInstances,
 * and every instance of a window is disposed when that window closes. One parameter control per
 * analysis type is created lazily and reused. The Add and Select Route buttons each keep a
 * temporary "background" instance in m_instanceBackground that listens to scene events. That
 * instance is released when its button is unchecked and replaced each time a new instance is
 * started.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;
using SuperMap.UI.Controls;

using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维空间分析的控件容器。
    /// </summary>
    internal partial class RealspaceSpatialAnalystControlsContainer : UIUserControl
    {
        #region 方法
        /// <summary>
        /// 创建一个分析实例
        /// </summary>
        /// <param name="analystType">分析对象类型</param>
        /// <param name="name">分析实例名称</param>
        public RealspaceAnalystInstance CreateAnalystInstance(RealspaceSpatialAnalystType analystType, string name)
        {
            // Stays null if anything fails before the instance is created; a failure after
            // creation still returns the created instance.
            RealspaceAnalystInstance analystInstance = null;
            try
            {
                #region 获取实例
                // The active form becomes the cache key, so instances are kept apart per scene
                // window; a form that is not a scene casts to null.
                IFormScene currentForm = Application.ActiveForm as IFormScene;
                //每个分析类型创建出的实例集合
                RealspaceAnalystInstances analystInstances = null;
                //当前窗口下各种类型的实例集合
                Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances> perAnalystInstances = null;
                // Two-level lookup, by window first and then by analysis type. Both levels are
                // filled on first use, so the same window and type always reuse one collection.
                if (!m_analystInstances.TryGetValue(currentForm, out perAnalystInstances))
                {
                    perAnalystInstances = new Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances>();
                    // The close handler is attached only here, when a window first enters the
                    // cache, so it is subscribed once per window.
                    m_analystInstances.Add(currentForm, perAnalystInstances);
                    //窗口销毁时，清除内存中对应所有分析实例释放掉
                    (currentForm as Form).FormClosed += new FormClosedEventHandler(RealspaceSpatialAnalystControlsContainer_FormClosed);
                }
                if (!perAnalystInstances.TryGetValue(analystType, out analystInstances))
                {
                    analystInstances = new RealspaceAnalystInstances(currentForm, analystType);
                    perAnalystInstances.Add(analystType, analystInstances);
                }

                // The control comes from GetAnalystControl and is shared by every window and every
                // instance of this type; it is bound to the new instance further down.
                RealspaceSpatialAnalystControl analystControl = GetAnalystControl(analystType);
                analystInstance = analystInstances.CreateAnalystInstance(name, analystControl, true);
                #endregion

                #region 更新显示树节点
                // Switching the current scene before touching the tree keeps the tree and toolbar
                // on the window that owns the new instance.
                if (CurrentFormScene != currentForm)
                {
                    CurrentFormScene = currentForm;
                }
                if (m_treeViewInstances.SelectedNode != GetAnalaystTypeNode(analystType))
                {
                    SelectAnalystTypeNode(analystType);
                }
                // Only dynamic viewshed and sightline instances get a CAD memory dataset, named
                // after the analysis type, in the temporary datasource. An existing dataset with
                // that name is reused and a new one is created only when the lookup returns null.
                if (analystInstance is ViewShed3DDynamicInstance || analystInstance is SightlineInstance)
                {
                    SuperMap.Data.Datasource datasource = GetOrCreateTempDatasource();
                    analystInstance.MemoryDataset = GetMemoryDatasetVector(datasource, _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystNameByType(analystInstance.AnalystType), DatasetType.CAD);
                    if (analystInstance.MemoryDataset == null)
                    {
                        analystInstance.MemoryDataset = analystInstance.CreateMemoryDataset(datasource, _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystNameByType(analystInstance.AnalystType), DatasetType.CAD);
                    }
                    // The loop below walks the scene's layers and keeps the first dataset layer
                    // whose dataset belongs to the temporary datasource and equals the instance's
                    // memory dataset. The sightline instance uses it as its temporary layer.
                    if (analystInstance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                    {
                        //视线三维视线的结果可见区域是存取在standardpiece中的，系统不会渲染出来
                        //为了让视线三维视线的结果可见区域结果显示出来需要添加一下内部管理的请求临时图层的查询
                        foreach (SuperMap.Realspace.Layer3D layer3D in (m_currentFormScene.SceneControl as SceneControl).Scene.Layers)
                        {
                            if (layer3D is Layer3DDataset)
                            {
                                Layer3DDataset singleLayer3D = layer3D as Layer3DDataset;
                                if ((singleLayer3D.Dataset.Datasource == datasource) && (singleLayer3D.Dataset.Equals(analystInstance.MemoryDataset)))
                                {
                                    (analystInstance as SightlineInstance).m_tempLayer = singleLayer3D;
                                    break;
                                }
                            }
                        }
                    }
                }
                // The shared parameter control now points at the newest instance, so its settings
                // act on that instance.
                analystControl.AnalystInstance = analystInstance;

                //筛选结果后，选择结果对应显示
                TreeNode nodeAnalyst = AddAnalystInstanceNode(analystType, analystInstance);
                // The node is null for skyline, which adds no child node, and also when adding the
                // node failed; in those cases the tree selection is left as the type node.
                if (nodeAnalyst != null)
                {
                    nodeAnalyst.Parent.Expand();
                    nodeAnalyst.EnsureVisible();
                    m_treeViewInstances.SelectedNode = nodeAnalyst;
                }
                // Remembered so that the Select Route and Delete handlers know which analysis type
                // is active.
                m_currentAnalystType = analystType;
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are only written to the application output with their stack trace;
                // callers must handle a null result.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return analystInstance;
        }

        /// <summary>
        /// 获取分析控件
        /// </summary>
        /// <param name="analystType">分析类型</param>
        /// <returns>当前选择的分析类型控件对象</returns>
        public RealspaceSpatialAnalystControl GetAnalystControl(RealspaceSpatialAnalystType analystType)
        {
            // Each case creates its control only on first request and then hands back the same
            // object. Any type without a case, for example an unlisted enum value, yields null.
            RealspaceSpatialAnalystControl analystControl = null;
            switch (analystType)
            {
                case RealspaceSpatialAnalystType.Slope:
                    if (m_slopeAnalystControl == null)
                    {
                        m_slopeAnalystControl = new SlopeAnalystControl();
                    }
                    analystControl = m_slopeAnalystControl;
                    break;
                case RealspaceSpatialAnalystType.ContourMap:
                    if (m_contourMapAnalystControl == null)
                    {
                        m_contourMapAnalystControl = new ContourMapAnalystControl();
                    }
                    analystControl = m_contourMapAnalystControl;
                    break;
                case RealspaceSpatialAnalystType.Flood:
                    if (m_floodAnalystControl == null)
                    {
                        m_floodAnalystControl = new FloodAnalystControl();
                    }
                    analystControl = m_floodAnalystControl;
                    break;
                case RealspaceSpatialAnalystType.SightLine:
                    if (m_sightlineAnalystControlNew == null)
                    {
                        m_sightlineAnalystControlNew = new SightlineAnalystControl();
                    }
                    analystControl = m_sightlineAnalystControlNew;
                    break;
                case RealspaceSpatialAnalystType.SkyLine:
                    if (m_skylineAnalystControl == null)
                    {
                        m_skylineAnalystControl = new SkylineAnalystControl();
                    }
                    analystControl = m_skylineAnalystControl;
                    break;
                case RealspaceSpatialAnalystType.ViewShed:
                    if (m_viewShed3DAnalystControl == null)
                    {
                        m_viewShed3DAnalystControl = new ViewShed3DAnalystControl();
                    }
                    analystControl = m_viewShed3DAnalystControl;
                    break;
                case RealspaceSpatialAnalystType.ViewShedDynamic:
                    if (m_viewShed3DDynamicAnalystControl == null)
                    {
                        m_viewShed3DDynamicAnalystControl = new ViewShed3DDynamicAnalystControl();
                    }
                    analystControl = m_viewShed3DDynamicAnalystControl;
                    break;
                case RealspaceSpatialAnalystType.Shadow:
                    if (m_shadowAnalystControl == null)
                    {
                        m_shadowAnalystControl = new ShadowAnalystControl();
                    }
                    analystControl = m_shadowAnalystControl;
                    break;
                case RealspaceSpatialAnalystType.Profile:
                    if (m_profileAnalystControl == null)
                    {
                        m_profileAnalystControl = new ProfileAnalystControl();
                    }
                    analystControl = m_profileAnalystControl;
                    break;
                default:
                    break;
            }
            return analystControl;
        }
        /// <summary>
        /// 显示参数化控件
        /// </summary>
        /// <param name="analystType">分析对象类型</param>
        public void ShowParmsControl(RealspaceSpatialAnalystType analystType)
        {
            // Panel2 hosts at most one control per type. The first request docks a new control and
            // hides all others; later requests only switch visibility.
            try
            {
                RealspaceSpatialAnalystControl analystControl = GetAnalystControl(analystType);
                if (analystControl != null)
                {
                    // The control is not yet hosted. Every existing child is hidden and the new
                    // control is added filled; a newly added control is shown by default.
                    if (m_splitContainer.Panel2.Controls.IndexOf(analystControl) == -1)
                    {
                        foreach (Control control in m_splitContainer.Panel2.Controls)
                        {
                            control.Visible = false;
                        }
                        analystControl.Dock = DockStyle.Fill;
                        m_splitContainer.Panel2.Controls.Add(analystControl);
                    }
                    else
                    {
                        // Already hosted. A child is shown only when it is bound to an instance of
                        // the requested type, so a control without an instance stays hidden.
                        // Children that are not analysis controls keep their visibility.
                        foreach (Control control in m_splitContainer.Panel2.Controls)
                        {
                            analystControl = control as RealspaceSpatialAnalystControl;
                            if (analystControl != null)
                            {
                                if (analystControl.AnalystInstance != null && analystControl.AnalystInstance.AnalystType == analystType)
                                {
                                    control.Visible = true;
                                }
                                else
                                {
                                    control.Visible = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A type without a control hides the whole panel content.
                    foreach (Control control in m_splitContainer.Panel2.Controls)
                    {
                        control.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 二三维视线通视分析-取消添加分析按钮的选中状态
        /// </summary>
        public void CancelCheckedState()
        {
            try
            {
                // When the Add button is shown, unchecking it is enough, because its
                // CheckedChanged handler releases the background instance. The Execute button is
                // shown instead only for skyline, where the current skyline instance stops
                // listening to the scene.
                if (m_toolStripButtonAdd.Visible)
                {
                    m_toolStripButtonAdd.Checked = false;
                }
                else if (m_toolStripButtonExcute.Visible)
                {
                    // Scene events are only unregistered while the scene control still exists and
                    // is not disposed.
                    if (m_currentFormScene != null && m_currentFormScene.SceneControl != null && !m_currentFormScene.SceneControl.IsDisposed)
                    {
                        (CurrentAnalystInstance as SkylineInstance).RegisterSceneControlEvents(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获动态可视域分析-取消添加选择路线按钮的选中状态
        /// </summary>
        public void CancelSelectRouteCheckedState()
        {
            try
            {
                // Unchecking fires the button's CheckedChanged handler, which stops the background
                // route instance from listening and drops it.
                if (m_toolStripButtonSelectRoute.Visible && m_toolStripButtonSelectRoute.Checked)
                {
                    m_toolStripButtonSelectRoute.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 默认选中某个分析类型
        /// </summary>
        /// <param name="analystType"></param>
        public void SelectAnalystTypeNode(RealspaceSpatialAnalystType analystType)
        {
            try
            {
                // Every top-level node is treated as an analysis type node. The first one matching
                // the type is selected, and Refresh repaints the tree at once. With no match the
                // selection is left unchanged.
                foreach (TreeNode node in m_treeViewInstances.Nodes)
                {
                    if ((node as AnalystTypeTreeNode).AnalystType == analystType)
                    {
                        m_treeViewInstances.SelectedNode = node;
                        m_treeViewInstances.Refresh();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取当前选中点
        /// </summary>
        public List<TreeNode> GetSelectedNoes()
        {
            // Hands back the tree's own selected-node list, as a multi-select tree that its
            // callers index from 0.
            return m_treeViewInstances.SelectedNodes;
        }

        /// <summary>
        /// 添加分析对象类型下的子类集合
        /// </summary>
        /// <param name="type">分析对象类型</param>
        /// <param name="instance">分析实例</param>
        public TreeNode AddAnalystInstanceNodeToTree(RealspaceSpatialAnalystType type, RealspaceAnalystInstance instance)
        {
            // m_isEdit is true only while this method changes the tree, and the finally block
            // clears it again even after an exception.
            m_isEdit = true;
            TreeNode childNode = null;
            try
            {
                TreeNode nodeParent = GetAnalaystTypeNode(type);
                // Every type except skyline gets its own child node under the type node. Skyline
                // keeps its instance in the type node's Tag instead.
                if (type != RealspaceSpatialAnalystType.SkyLine)
                {
                    if (instance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                    {
                        // Sightline nodes show the view point name; all other types show the
                        // instance name.
                        childNode = new AnalystInstanceTreeNode((instance as SightlineInstance).ViewPointName, instance);
                    }
                    else
                    {
                        childNode = new AnalystInstanceTreeNode(instance.Name, instance);
                    }
                    nodeParent.Nodes.Add(childNode);
                    m_treeViewInstances.SelectedNode = childNode;
                    nodeParent.Expand();
                    nodeParent.EnsureVisible();
                }
                else
                {//天际线和淹没分析点击执行分析实例即生成,分析类型树节点对应当前实例
                    // The Tag is set only once. Later skyline instances do not replace it, and the
                    // Execute button runs whichever instance the Tag holds.
                    if (nodeParent.Tag == null)
                    {
                        nodeParent.Tag = instance;
                    }
                    if (type == RealspaceSpatialAnalystType.SkyLine)
                    {
                        m_treeViewInstances.SelectedNode = nodeParent;
                        nodeParent.EnsureVisible();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isEdit = false;
            }
            // Null for skyline, and also when the parent lookup or the node insertion threw.
            return childNode;
        }

        /// <summary>
        /// 添加视线对象视点节点。
        /// </summary>
        /// <param name="instance">默认先不添加视线通视分析实例节点，直接添加此实例下的当前显示选中的视点</param>
        /// <param name="name">视点名称</param>
        /// <param name="targetPoint">目标点</param>
        /// <param name="isVisible">是否级可视区域</param>
        public TreeNode AddSightlineTargetNodeToTree(SightlineInstance instance, string name, Point3D targetPoint, bool isVisible)
        {
            m_isEdit = true;
            TreeNode childNode = null;
            try
            {
                // The icon key follows the visibility flag: "Visible" or "Unvisible". The selected
                // icon matches it, so the icon does not change when the node is selected.
                childNode = new TargetPointTreeNode(name);
                childNode.ImageKey = isVisible ? "Visible" : "Unvisible";
                childNode.SelectedImageKey = childNode.ImageKey;
                TreeNode nodeParent = GetAnalaystTypeNode(RealspaceSpatialAnalystType.SightLine);
                // Sightline instance nodes are matched by Equals against the given instance and
                // the target goes under the first match. If none matches, the node is still
                // returned but is not in the tree.
                foreach (TreeNode node in nodeParent.Nodes)
                {
                    if ((node as AnalystInstanceTreeNode).AnalystInstance.Equals(instance))
                    {
                        node.Nodes.Add(childNode);
                        m_treeViewInstances.SelectedNode = childNode;
                        node.ExpandAll();
                        node.EnsureVisible();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isEdit = false;
            }
            return childNode;
        }
        
        /// <summary>
        /// 分析实例节点添加
        /// </summary>
        /// <param name="type">分析对象类型</param>
        /// <param name="instance">分析实例</param>
        public TreeNode AddAnalystInstanceNode(RealspaceSpatialAnalystType type, RealspaceAnalystInstance instance)
        {
            // Same placement rules as AddAnalystInstanceNodeToTree, but this version does not set
            // m_isEdit and does not select the child. CreateAnalystInstance does the expanding and
            // selecting itself.
            TreeNode childNode = null;
            try
            {
                TreeNode nodeParent = GetAnalaystTypeNode(type);
                if (type != RealspaceSpatialAnalystType.SkyLine)
                {
                    childNode = new AnalystInstanceTreeNode(instance.Name, instance);
                    nodeParent.Nodes.Add(childNode);
                }
                else
                {//天际线和淹没分析点击执行分析实例即生成,分析类型树节点对应当前实例
                    if (nodeParent.Tag == null)
                    {
                        nodeParent.Tag = instance;
                    }
                    if (type == RealspaceSpatialAnalystType.SkyLine)
                    {
                        m_treeViewInstances.SelectedNode = nodeParent;
                        nodeParent.EnsureVisible();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return childNode;
        }

        /// <summary>
        /// 分析实例节点删除
        /// </summary>
        /// <param name="type">分析对象类型</param>
        /// <param name="instance">分析实例</param>
        public void RemoveAnalystInstanceNode(RealspaceSpatialAnalystType type, RealspaceAnalystInstance instance)
        {
            try
            {
                TreeNode nodeParent = GetAnalaystTypeNode(type);
                // Skyline instances have no child nodes, so nothing is removed for them and the
                // type node's Tag keeps its instance.
                if (type != RealspaceSpatialAnalystType.SkyLine)
                {
                    // The loop runs from the end so that removing a node does not shift indexes
                    // still to be visited. Only the first match found is removed; the instance
                    // itself is not disposed here.
                    for (int i = nodeParent.Nodes.Count - 1; i >= 0; i--)
                    {
                        if ((nodeParent.Nodes[i] as AnalystInstanceTreeNode).AnalystInstance.Equals(instance))
                        {
                            nodeParent.Nodes[i].Remove();
                            break;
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
        /// 创建分析实例
        /// </summary>
        public void CreateAnalystInstance()
        {
            try
            {
                // The action depends on the kind of the first selected node. A node of any other
                // kind does nothing, and an empty selection throws, which is logged.
                TreeNode currentNode = m_treeViewInstances.SelectedNodes[0];
                // ContourMap is only a starting value; every branch that uses the type sets it
                // from the selected node first.
                RealspaceSpatialAnalystType type = RealspaceSpatialAnalystType.ContourMap;
                if (currentNode is AnalystInstanceTreeNode)
                {
                    type = (currentNode as AnalystInstanceTreeNode).AnalystInstance.AnalystType;
                    (currentNode as AnalystInstanceTreeNode).AnalystInstance.RegisterSceneControlEvents(false);
                    // For a sightline, a new target point is added to the existing instance
                    // instead of creating a new instance. Every other type creates a new in-memory
                    // instance that listens to the scene and becomes the background instance.
                    if (type == RealspaceSpatialAnalystType.SightLine)
                    {
                        SightlineInstance instance = (currentNode as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                        instance.AddTargetPoint();
                    }
                    else
                    {
                        RealspaceAnalystInstance instance = CreateMemoryAnalystInstance(type, "");
                        instance.RegisterSceneControlEvents(true);
                        m_instanceBackground = instance;
                    }
                }
                else if (currentNode is AnalystTypeTreeNode)
                {
                    type = (currentNode as AnalystTypeTreeNode).AnalystType;
                    RealspaceAnalystInstance instance = CreateMemoryAnalystInstance(type, "");
                    instance.RegisterSceneControlEvents(true);
                    m_instanceBackground = instance;
                }
                else if (currentNode is TargetPointTreeNode)
                {
                    // A selected target point sends the new point to the sightline instance of its
                    // parent node.
                    SightlineInstance instance = ((currentNode.Parent as AnalystInstanceTreeNode).AnalystInstance) as SightlineInstance;
                    instance.AddTargetPoint();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///按下添加按钮后创建分析实例 
        /// </summary>
        public void AddAnalystInstance()
        {
            try
            {
                // Any earlier background instance is released first, so that two instances never
                // listen to the scene at the same time.
                if (m_instanceBackground != null)
                {
                    m_instanceBackground.RegisterSceneControlEvents(false);
                    m_instanceBackground = null;
                }
                // Checking the button fires CheckedChanged, which releases nothing while the
                // button is checked, so the new instance below is kept.
                if (!m_toolStripButtonAdd.Checked)
                {
                    m_toolStripButtonAdd.Checked = true;
                }
                CreateAnalystInstance();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取类型所对应TreeNode
        /// </summary>
        /// <param name="type">默认分析对象类型</param>
        /// <returns>分析类型对应树节点</returns>
        public TreeNode GetAnalaystTypeNode(RealspaceSpatialAnalystType type)
        {
            TreeNode node = null;
            try
            {
                // Linear search over the top-level nodes, so the first node of the type wins.
                // Returns null when none matches. A top-level node that is not a type node makes
                // the cast fail, and that error is logged and also gives null.
                for (int i = 0; i < m_treeViewInstances.Nodes.Count; i++)
                {
                    if ((m_treeViewInstances.Nodes[i] as AnalystTypeTreeNode).AnalystType == type)
                    {
                        node = m_treeViewInstances.Nodes[i];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return node;
        }

        #endregion 方法
        #region 事件
        /// <summary>
        /// 在Load中设置面板的配色
        /// </summary>
        private void RealspaceSpatialAnalystControlsContainer_Load(object sender, EventArgs e)
        {
            // Makes the tree background use the system window color.
            m_treeViewInstances.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// 获取窗口激活的窗口
        /// </summary>
        private void RealspaceSpatialAnalystControlsContainer_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // Becomes null when the active form is not a scene window.
                CurrentFormScene = Application.ActiveForm as IFormScene;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭窗口时清除内存中对应所有的分析实例
        /// </summary>
        private void RealspaceSpatialAnalystControlsContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Cleanup for one scene window. Its cache entry and remembered node selection are
                // removed first, so no later lookup can find instances that are being disposed.
                Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances> analystInstances;
                IFormScene form = sender as IFormScene;
                if (m_analystInstances.TryGetValue(form, out analystInstances))
                {
                    m_analystInstances.Remove(form);

                    if (m_selectNodes != null && m_selectNodes.ContainsKey(form))
                    {
                        m_selectNodes.Remove(form);
                    }
                    //移除属性表窗口之前，先释放各个分析实例
                    foreach (KeyValuePair<RealspaceSpatialAnalystType, RealspaceAnalystInstances> kvp in analystInstances)
                    {
                        // Every instance of every analysis type of the closed window is disposed.
                        foreach (RealspaceAnalystInstance instance in kvp.Value)
                        {
                            instance.Dispose();
                        }
                    }
                }
                // The background instance is disposed when any scene window closes, whichever
                // window it belongs to. The field is not cleared, which is why the other handlers
                // check IsDisposed.
                if (m_instanceBackground != null && !m_instanceBackground.IsDisposed)
                {
                    m_instanceBackground.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 分析子树下添加实例后-右键新增菜单、点击添加按钮、
        /// 双击复线删除（未获取分析面）、拷贝图层、粘贴添加实例
        /// </summary>
        private void RealspaceSpatialAnalystControlsContainer_InstanceNodeAdded(object sender, RealspaceSpatialAnalystControlsContainer.InstanceNodeAddedEventArgs e)
        {
            try
            {
                // Once its node has been added, the new instance stops listening so that it is not
                // changed by later scene clicks.
                e.Instance.RegisterSceneControlEvents(false);
                // While Add stays checked, input goes on. A sightline gets another target point on
                // the same instance; any other type starts a new background instance through
                // CreateAnalystInstance.
                if (m_toolStripButtonAdd.Checked)
                {
                    if (e.Instance is SightlineInstance)
                    {
                        SightlineInstance sightline = e.Instance as SightlineInstance;
                        sightline.AddTargetPoint();
                    }
                    else
                    {
                        CreateAnalystInstance();
                    }
                }
                else if (m_toolStripButtonSelectRoute.Checked)
                {
                    (m_instanceBackground as ViewShed3DDynamicInstance).InputModel = RouteInputModel.SelectObject;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择路线-监听图层可见性变化事件
        /// </summary>
        private void Layers_Layer3DVisibleChanged(object sender, Layer3DVisibleChangedEventArgs args)
        {
            try
            {
                // Any change to the scene's layers can change whether a selectable route exists,
                // so the button state is checked again.
                CheckSelectRouteButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择路线-监听图层删除事件
        /// </summary>
        private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                // A removed layer may have been the only route source, so the button state is
                // checked again.
                CheckSelectRouteButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择路线-监听图层添加事件
        /// </summary>
        private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                // A newly added layer may supply a route, so the button state is checked again.
                CheckSelectRouteButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行-二三维天际线分析
        /// </summary>
        private void m_toolStripButtonExcute_Click(object sender, EventArgs e)
        {
            try
            {
                //天际线使用流程禁止多次执行分析，因此先创建分析实例
                CreateAnalystInstance(RealspaceSpatialAnalystType.SkyLine, "");
                TreeNode currentNode = m_treeViewInstances.SelectedNode;
                (currentNode.Tag as SkylineInstance).Run();
                // The toolbar is refreshed from the first selected node and the number of selected
                // nodes, after the run.
                UpdateToolStripState(RealspaceSpatialAnalystType.SkyLine,m_treeViewInstances.SelectedNodes[0], m_treeViewInstances.SelectedNodes.Count);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击添加按钮--分析之前添加背景实例删除,获取选中节点
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is toggled by hand, so this handler owns its checked state.
                m_toolStripButtonAdd.Checked = !m_toolStripButtonAdd.Checked;
                // Add and Select Route exclude each other; unchecking the route button lets its
                // CheckedChanged handler release the route background instance.
                if (m_toolStripButtonSelectRoute.Visible && m_toolStripButtonSelectRoute.Checked)
                {
                    m_toolStripButtonSelectRoute.Checked = false;
                }
                if (m_toolStripButtonAdd.Checked)
                {
                    CreateAnalystInstance();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///按钮的checkChange事件中对后台记录实例移除或释放监听——针对按钮按下和抬起(右键菜单中和二三维那边摆弄都可以)
        ///有些时候没有更换分析类型的情况下，按下按钮后添加实例后，
        /// </summary>
        private void m_toolStripButtonAdd_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Releases the background instance only when the button has just been unchecked
                // and the instance is not already disposed. Checking the button does nothing here.
                if ((m_instanceBackground != null) && !m_toolStripButtonAdd.Checked && !m_instanceBackground.IsDisposed)
                {
                    m_instanceBackground.RegisterSceneControlEvents(false);
                    m_instanceBackground = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击选择路线按钮--生成一个临时实例用来创建路线
        /// </summary>
        private void m_toolStripButtonSelectRoute_Click(object sender, EventArgs e)
        {
            try
            {
                // Add is unchecked first, which through its CheckedChanged handler releases any
                // background instance before a route instance replaces it.
                if (m_toolStripButtonAdd.Visible && m_toolStripButtonAdd.Checked)
                {
                    m_toolStripButtonAdd.Checked = false;
                }
                m_toolStripButtonSelectRoute.Checked = !m_toolStripButtonSelectRoute.Checked;
                if (m_toolStripButtonSelectRoute.Checked)
                {
                    // The temporary instance has the type of the last created instance and starts
                    // in object selection mode, so scene clicks pick an existing object as the
                    // route.
                    RealspaceAnalystInstance instance = CreateMemoryAnalystInstance(m_currentAnalystType, "");
                    instance.InputModel = RouteInputModel.SelectObject;
                    instance.RegisterSceneControlEvents(true);
                    m_instanceBackground = instance;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择路线按钮的checkChange事件中对后台记录实例移除或释放监听
        /// </summary>
        private void m_toolStripButtonSelectRoute_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the Add handler: release happens only on uncheck and only for an
                // instance that is still alive.
                if (m_instanceBackground != null && !m_toolStripButtonSelectRoute.Checked && !m_instanceBackground.IsDisposed)
                {
                    m_instanceBackground.RegisterSceneControlEvents(false);
                    m_instanceBackground = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除节点(右键菜单和删除工具按钮)
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                //记住选中的节点
                List<TreeNode> nodes = m_treeViewInstances.SelectedNodes;
                // The first selected node decides which kind of deletion runs for the whole
                // selection.
                TreeNode currentNode = m_treeViewInstances.SelectedNodes[0];
                TreeNode lastNode = null;
                // For a non-consecutive selection, the node to select after deletion is worked out
                // now, while the selected nodes are still in the tree.
                bool isConsecutive = IsSelectedConsecutive(m_treeViewInstances.SelectedNodes);
                if (!isConsecutive)
                {
                    lastNode = GetNewSelectedNode(m_treeViewInstances.SelectedNodes);
                }
                if (currentNode is AnalystInstanceTreeNode)
                {
                    RealspaceAnalystInstance instance = (currentNode as AnalystInstanceTreeNode).AnalystInstance;
                    // Walks the selection from the end. Each instance is removed from the current
                    // collection and its node from the parent of the tree's selected node.
                    for (int j = nodes.Count - 1; j >= 0; j--)
                    {
                        RealspaceAnalystInstance analystInstanceWillDelete = (nodes[j] as AnalystInstanceTreeNode).AnalystInstance;
                        CurrentAnalystInstances.Remove(analystInstanceWillDelete);
                        m_treeViewInstances.SelectedNode.Parent.Nodes.Remove(nodes[j]);
                    }
                }
                else if (currentNode is AnalystTypeTreeNode)
                {
                    // The check uses the remembered current type, not the clicked node's type.
                    // Skyline only clears its tagged instance and keeps the type node; other types
                    // drop all instances and all child nodes.
                    if (m_currentAnalystType == RealspaceSpatialAnalystType.SkyLine)
                    {
                        SkylineInstance skyline = currentNode.Tag as SkylineInstance;
                        skyline.Clear();
                    }
                    else
                    {
                        CurrentAnalystInstances.Clear();
                        m_treeViewInstances.SelectedNode.Nodes.Clear();
                    }
                }
                else if (currentNode is TargetPointTreeNode)
                {
                    SightlineInstance sightline = ((currentNode.Parent as AnalystInstanceTreeNode).AnalystInstance) as SightlineInstance;
                    // A copy of the active points is taken so removal does not change the list
                    // being indexed. Walking from the end, the i-th active point is removed along
                    // with the i-th selected node.
                    int count = sightline.ActivePoints.Count;
                    List<Point3D> removeTargetPoints = new List<Point3D>(sightline.ActivePoints);

                    for (int i = count - 1; i >= 0; i--)
                    {
                        sightline.RemoveTargetPoint(removeTargetPoints[i], m_treeViewInstances.SelectedNodes[i].Text);
                        m_treeViewInstances.SelectedNodes[i].Remove();
                    }
                }
                // Repaints the tree after the removals.
                m_treeViewInstances.Refresh();

                // The replacement node is only applied for non-consecutive selections; otherwise
                // the tree keeps whatever selection the removals left.
                if (!isConsecutive)
                {
                    m_treeViewInstances.SelectedNode = lastNode;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入图层数据-菜单导入和工具栏图标导入
        /// </summary>
        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The import route depends on the analysis type of the first selected node,
                // whether it is an instance node or a type node.
                TreeNode currentNode = m_treeViewInstances.SelectedNodes[0];
                if (currentNode is AnalystInstanceTreeNode)
                {
                    RealspaceAnalystInstance instance = (currentNode as AnalystInstanceTreeNode).AnalystInstance;
                    if (instance.AnalystType == RealspaceSpatialAnalystType.ViewShed)
                    {
                        //三维可视域只能导入一个数据集，执行一次分析
                        ImportViewShed3DDatasets();
                    }
                    else if (instance.AnalystType == RealspaceSpatialAnalystType.ViewShedDynamic)
                    {
                        //动态可视域只能导入一个数据集，执行一次分析
                        ImportViewShed3DDynamicDatasets();
                    }
                    else if (instance.AnalystType == RealspaceSpatialAnalystType.Shadow)
                    {
                        // Shadow import needs a region dataset, a name, an altitude range and a
                        // spacing from a dialog, and runs only when the dialog returns OK.
                        FormImportShadowRegion formImportShadowRegion = new FormImportShadowRegion();
                        if (formImportShadowRegion.ShowDialog() == DialogResult.OK)
                        {
                            ImportShadowRegions(formImportShadowRegion.DatasetShadowRegion as DatasetVector, formImportShadowRegion.RegionName, formImportShadowRegion.MinAltitude, formImportShadowRegion.MaxAltitude, formImportShadowRegion.Spacing);
                        }
                    }
                    else if (instance.AnalystType == RealspaceSpatialAnalystType.ContourMap)
                    {
                        ImportContourMapRegions();
                    }
                    else if (instance.AnalystType == RealspaceSpatialAnalystType.Flood)
                    {
                        ImportFloodMapRegions();
                    }
                    else if (instance.AnalystType == RealspaceSpatialAnalystType.Slope)
                    {
                        ImportSlopRegions();
                    }
                    else if (instance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                    {
                        // From an instance node the flag is true; from a type node the same
                        // sightline import runs with false.
                        ImportSightlinePoints(true);
                    }
                }
                else if (currentNode is AnalystTypeTreeNode)
                {
                    // The same dispatch as above, with the type taken directly from the type node.
                    RealspaceSpatialAnalystType type = (currentNode as AnalystTypeTreeNode).AnalystType;
                    if (type == RealspaceSpatialAnalystType.ViewShed)
                    {
                        //三维可视域只能导入一个数据集，执行一次分析
                        ImportViewShed3DDatasets();
                    }
                    else if (type == RealspaceSpatialAnalystType.ViewShedDynamic)
                    {
                        //动态可视域只能导入一个数据集，执行一次分析
                        ImportViewShed3DDynamicDatasets();
                    }
                    else if (type == RealspaceSpatialAnalystType.Shadow)
                    {
                        FormImportShadowRegion formImportShadowRegion = new FormImportShadowRegion();
                        if (formImportShadowRegion.ShowDialog() == DialogResult.OK)
                        {
                            // Same dialog as the instance-node branch; cancelling imports nothing.
                            ImportShadowRegions(formImportShadowRegion.DatasetShadowRegion as DatasetVector, formImportShadowRegion.RegionName, formImportShadowRegion.MinAltitude, formImportShadowRegion.MaxAltitude, formImportShadowRegion.Spacing);
                        }
                    }
                    else if (type == RealspaceSpatialAnalystType.ContourMap)
                    {
                        ImportContourMapRegions();
                    }
                    else if (type == RealspaceSpatialAnalystType.Flood)
                    {
                        ImportFloodMapRegions();
                    }
                    else if (type == RealspaceSpatialAnalystType.Slope)
                    {
                        ImportSlopRegions();
                    }
                    else if (type == RealspaceSpatialAnalystType.SightLine)
                    {
                        ImportSightlinePoints(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 事件
    }
}
