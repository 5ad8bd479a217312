using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The container's own members that no file held, written from their callers: the tree of analysis types and
    /// instances, its handlers, the toolbar's texts and the subscribers of InstanceNodeAdded.
    /// </summary>
    internal partial class RealspaceSpatialAnalystControlsContainer
    {
        private InstanceNodeAddedEventHandler m_instanceNodeAdded;

        private void InitializeResources()
        {
            this.m_toolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
            this.m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Delete;
            this.m_toolStripButtonImport.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenuItem_Import;
            this.m_toolStripButtonExport.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenuItem_Export;
            this.m_toolStripButtonSaveBarrierPoint.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContextMenu_SaveBarrierPoint;
        }

        // One type node for each 3D analysis, in the order of the enumeration.
        private void InitInstancesTree()
        {
            m_treeViewInstances.Nodes.Clear();
            foreach (RealspaceSpatialAnalystType type in Enum.GetValues(typeof(RealspaceSpatialAnalystType)))
            {
                if (type != RealspaceSpatialAnalystType.None)
                {
                    m_treeViewInstances.Nodes.Add(new AnalystTypeTreeNode(_RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystNameByType(type), type));
                }
            }
            m_contextMenuStrip = new ContextMenuStrip();
        }

        // The type nodes show the current scene window's instances (the skyline's on its type node), and the
        // selection saved for that window comes back.
        private void UpdataInstancesTree()
        {
            m_isEdit = true;
            try
            {
                m_treeViewInstances.SelectedNodes.Clear();
                foreach (TreeNode typeNode in m_treeViewInstances.Nodes)
                {
                    typeNode.Nodes.Clear();
                    typeNode.Tag = null;
                }
                Dictionary<RealspaceSpatialAnalystType, RealspaceAnalystInstances> instances;
                if (m_currentFormScene == null || !m_analystInstances.TryGetValue(m_currentFormScene, out instances))
                {
                    return;
                }
                foreach (KeyValuePair<RealspaceSpatialAnalystType, RealspaceAnalystInstances> item in instances)
                {
                    foreach (RealspaceAnalystInstance instance in item.Value)
                    {
                        TreeNode node = this.AddAnalystInstanceNode(item.Key, instance);
                        SightlineInstance sightline = instance as SightlineInstance;
                        if (node != null && sightline != null)
                        {
                            node.Text = sightline.ViewPointName;
                            foreach (KeyValuePair<Point3D, string> target in sightline.TargetPointsInfo)
                            {
                                node.Nodes.Add(new TargetPointTreeNode(target.Value) { ImageKey = "Visible", SelectedImageKey = "Visible" });
                            }
                        }
                    }
                }
                List<TreeNode> selected;
                if (m_selectNodes != null && m_selectNodes.TryGetValue(m_currentFormScene, out selected))
                {
                    foreach (TreeNode node in selected)
                    {
                        if (node.TreeView == m_treeViewInstances)
                        {
                            m_treeViewInstances.SelectedNodes.Add(node);
                        }
                    }
                }
            }
            finally
            {
                m_isEdit = false;
            }
        }

        // Choosing a route needs a scene window holding a visible 3D layer to pick it from.
        private void CheckSelectRouteButtonEnabled()
        {
            bool enabled = false;
            if (m_currentFormScene != null)
            {
                Layer3Ds layers = m_currentFormScene.SceneControl.Scene.Layers;
                for (int i = 0; i < layers.Count && !enabled; i++)
                {
                    enabled = layers[i].IsVisible;
                }
            }
            m_toolStripButtonSelectRoute.Enabled = enabled;
        }

        // A new name is kept when the instances accept it; an empty or taken name leaves the old one.
        private void m_treeViewInstances_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            m_treeViewInstances.LabelEdit = false;
            AnalystInstanceTreeNode node = e.Node as AnalystInstanceTreeNode;
            if (e.Label == null || node == null)
            {
                return;
            }
            RealspaceAnalystInstances instances = m_analystInstances[m_currentFormScene][node.AnalystInstance.AnalystType];
            if (e.Label.Trim().Length == 0 || !instances.IsAvaliableInstanceName(node.AnalystInstance, e.Label))
            {
                e.CancelEdit = true;
            }
            else
            {
                node.AnalystInstance.Name = e.Label;
            }
        }

        private void m_treeViewInstances_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.m_toolStripItemDelete_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2)
            {
                this.m_toolStripItemRename_Click(sender, e);
            }
        }

        // The right button offers what fits the node under the mouse.
        private void m_treeViewInstances_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            TreeNode node = m_treeViewInstances.GetNodeAt(e.Location);
            if (node == null)
            {
                return;
            }
            if (!m_treeViewInstances.SelectedNodes.Contains(node))
            {
                m_treeViewInstances.SelectedNode = node;
            }
            m_contextMenuStrip.Items.Clear();
            if (node is TargetPointTreeNode)
            {
                m_toolstripItemIsVisible.CheckState = this.GetIsVisibleState();
                m_contextMenuStrip.Items.AddRange(new ToolStripItem[] { m_toolstripItemLocateTo, m_toolstripItemIsVisible, m_toolstripSeparator1, m_toolStripItemRename, m_toolStripItemDelete });
            }
            else if (node is AnalystInstanceTreeNode)
            {
                m_contextMenuStrip.Items.AddRange(new ToolStripItem[] { m_toolstripItemLocateTo, m_toolstripSeparator1, m_toolStripItemRename, m_toolStripItemDelete, m_toolstripSeparator2, m_toolStripItemExport });
                if ((node as AnalystInstanceTreeNode).AnalystInstance is SightlineInstance)
                {
                    m_contextMenuStrip.Items.Add(m_toolstripItemSaveBarrierPoint);
                }
            }
            else
            {
                if ((node as AnalystTypeTreeNode).AnalystType == RealspaceSpatialAnalystType.SkyLine && node.Tag != null)
                {
                    m_contextMenuStrip.Items.AddRange(new ToolStripItem[] { m_toolstripItemLocateTo, m_toolstripSeparator3 });
                }
                m_contextMenuStrip.Items.AddRange(new ToolStripItem[] { m_toolStripItemImport, m_toolStripItemExport });
            }
            m_contextMenuStrip.Show(m_treeViewInstances, e.Location);
        }

        private void m_treeViewInstances_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.m_toolstripItemLocateTo_Click(sender, e);
        }

        // Escape stops dragging target points.
        private void m_treeViewInstances_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                this.CancelHighLightTarNode();
            }
        }
    }
}
