// Stand-in for the engine's SuperMap.UI.WorkspaceTree: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// The workspace tree: a workspace node with its datasources and their datasets, and the maps,
    /// layouts, scenes and resources of the workspace it is given.
    /// </summary>
    public class WorkspaceTree : MultiSelectableTree
    {
        private Workspace m_workspace;

        public WorkspaceTree()
        {
        }

        public WorkspaceTree(Workspace workspace)
        {
            this.Workspace = workspace;
        }

        public Workspace Workspace
        {
            get { return m_workspace; }
            set
            {
                Follow(m_workspace, false);
                m_workspace = value;
                Follow(m_workspace, true);
                FillTree();
            }
        }

        /// <summary>
        /// Hooks the tree to (or unhooks it from) the events that the workspace and its collections raise when a datasource, map,
        /// layout or scene comes or goes or is renamed: on each the tree is filled anew, so it shows what the workspace holds.
        /// </summary>
        private void Follow(Workspace workspace, bool hook)
        {
            if (workspace == null)
            {
                return;
            }
            // A workspace saved as a file or closed shows its new name.
            workspace.SavedAs -= Refill; workspace.Closed -= Refill;
            if (hook) { workspace.SavedAs += Refill; workspace.Closed += Refill; }
            if (workspace.Datasources != null)
            {
                workspace.Datasources.Created -= Refill; workspace.Datasources.Opened -= Refill; workspace.Datasources.Closed -= Refill;
                if (hook) { workspace.Datasources.Created += Refill; workspace.Datasources.Opened += Refill; workspace.Datasources.Closed += Refill; }
            }
            if (workspace.Maps != null)
            {
                workspace.Maps.Added -= Refill; workspace.Maps.Removed -= Refill; workspace.Maps.Renamed -= Refill;
                if (hook) { workspace.Maps.Added += Refill; workspace.Maps.Removed += Refill; workspace.Maps.Renamed += Refill; }
            }
            if (workspace.Layouts != null)
            {
                workspace.Layouts.Added -= Refill; workspace.Layouts.Removing -= Layouts_Removing; workspace.Layouts.Renamed -= Refill;
                if (hook) { workspace.Layouts.Added += Refill; workspace.Layouts.Removing += Layouts_Removing; workspace.Layouts.Renamed += Refill; }
            }
            if (workspace.Scenes != null)
            {
                workspace.Scenes.Added -= Refill; workspace.Scenes.Removing -= Scenes_Removing; workspace.Scenes.Renamed -= Refill;
                if (hook) { workspace.Scenes.Added += Refill; workspace.Scenes.Removing += Scenes_Removing; workspace.Scenes.Renamed += Refill; }
            }
        }

        // The datasets of each datasource shown are followed in the same way.
        private void Follow(Datasets datasets)
        {
            datasets.Created -= Refill; datasets.Deleted -= Refill; datasets.DeletedAll -= Refill; datasets.Renamed -= Refill;
            datasets.Created += Refill; datasets.Deleted += Refill; datasets.DeletedAll += Refill; datasets.Renamed += Refill;
        }

        // A disposed tree stays hooked to the datasets of the datasources it showed: it is filled no more.
        private void Refill(object sender, EventArgs e)
        {
            if (!IsDisposed)
            {
                FillTree();
            }
        }

        // A layout or scene is removed after it is told of: its node goes at once.
        private void Layouts_Removing(object sender, LayoutRemovingEventArgs e)
        {
            RemoveNameNode(LayoutsNode, e.LayoutName);
        }

        private void Scenes_Removing(object sender, SceneRemovingEventArgs e)
        {
            RemoveNameNode(ScenesNode, e.SceneName);
        }

        private static void RemoveNameNode(TreeNode group, string name)
        {
            if (group == null)
            {
                return;
            }
            foreach (TreeNode node in group.Nodes)
            {
                if (node.Text == name)
                {
                    node.Remove();
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Follow(m_workspace, false);
            }
            base.Dispose(disposing);
        }

        public WorkspaceTreeNodeWorkspace WorkspaceNode
        {
            get { return FindRootNode(WorkspaceTreeNodeDataType.Workspace) as WorkspaceTreeNodeWorkspace; }
        }

        public WorkspaceTreeNodeBase DatasourcesNode
        {
            get { return FindChildNode(WorkspaceTreeNodeDataType.Datasources); }
        }

        public WorkspaceTreeNodeBase MapsNode
        {
            get { return FindChildNode(WorkspaceTreeNodeDataType.Maps); }
        }

        public WorkspaceTreeNodeBase LayoutsNode
        {
            get { return FindChildNode(WorkspaceTreeNodeDataType.Layouts); }
        }

        public WorkspaceTreeNodeBase ScenesNode
        {
            get { return FindChildNode(WorkspaceTreeNodeDataType.Scenes); }
        }

        public WorkspaceTreeNodeBase ResourcesNode
        {
            get { return FindChildNode(WorkspaceTreeNodeDataType.Resources); }
        }

        /// <summary>
        /// Builds the whole tree again from the workspace.
        /// </summary>
        protected void FillTree()
        {
            this.BeginUpdate();
            this.Nodes.Clear();
            if (m_workspace != null)
            {
                WorkspaceTreeNodeWorkspace nodeWorkspace = BuildNodeWorkspace(null, m_workspace);
                WorkspaceTreeNodeDatasources nodeDatasources = new WorkspaceTreeNodeDatasources(m_workspace.Datasources);
                nodeWorkspace.Nodes.Add(nodeDatasources);
                if (m_workspace.Datasources != null)
                {
                    foreach (Datasource datasource in m_workspace.Datasources)
                    {
                        WorkspaceTreeNodeDatasource nodeDatasource = BuildNodeDatasource(nodeDatasources, datasource, WorkspaceTreeNodeStatus.Normal);
                        Follow(datasource.Datasets);
                        foreach (Dataset dataset in datasource.Datasets)
                        {
                            BuildNodeDataset(nodeDatasource, dataset, WorkspaceTreeNodeStatus.Normal);
                        }
                    }
                }
                AddNamesNode(nodeWorkspace, global::SuperMap.UI.Controls.Properties.Resources.String_Maps, WorkspaceTreeNodeDataType.Maps, WorkspaceTreeNodeDataType.Map, m_workspace.Maps == null ? 0 : m_workspace.Maps.Count, i => m_workspace.Maps[i]);
                AddNamesNode(nodeWorkspace, global::SuperMap.UI.Controls.Properties.Resources.String_Layouts, WorkspaceTreeNodeDataType.Layouts, WorkspaceTreeNodeDataType.Layout, m_workspace.Layouts == null ? 0 : m_workspace.Layouts.Count, i => m_workspace.Layouts[i]);
                AddNamesNode(nodeWorkspace, global::SuperMap.UI.Controls.Properties.Resources.String_Scenes, WorkspaceTreeNodeDataType.Scenes, WorkspaceTreeNodeDataType.Scene, m_workspace.Scenes == null ? 0 : m_workspace.Scenes.Count, i => m_workspace.Scenes[i]);
                WorkspaceTreeNodeBase nodeResources = new WorkspaceTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_Resources, m_workspace.Resources, WorkspaceTreeNodeDataType.Resources);
                // The resources' three symbol libraries, each a node of its kind.
                Resources resources = m_workspace.Resources;
                nodeResources.Nodes.Add(new WorkspaceTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_SymbolMarker, resources == null ? null : resources.MarkerLibrary, WorkspaceTreeNodeDataType.SymbolMarker));
                nodeResources.Nodes.Add(new WorkspaceTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_SymbolLine, resources == null ? null : resources.LineLibrary, WorkspaceTreeNodeDataType.SymbolLine));
                nodeResources.Nodes.Add(new WorkspaceTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_SymbolFill, resources == null ? null : resources.FillLibrary, WorkspaceTreeNodeDataType.SymbolFill));
                nodeWorkspace.Nodes.Add(nodeResources);
                nodeWorkspace.Expand();
            }
            this.EndUpdate();
            OnNodesRefreshed();
        }

        public override void RefreshNode(TreeNode node)
        {
            WorkspaceTreeNodeBase nodeBase = node as WorkspaceTreeNodeBase;
            if (nodeBase != null)
            {
                nodeBase.UpdateNodeText();
            }
            base.RefreshNode(node);
        }

        public WorkspaceTreeNodeDatasources FindNodeDatasources(Workspace workspace)
        {
            WorkspaceTreeNodeDatasources found = null;
            foreach (WorkspaceTreeNodeBase node in AllNodes(this.Nodes))
            {
                WorkspaceTreeNodeDatasources nodeDatasources = node as WorkspaceTreeNodeDatasources;
                if (nodeDatasources != null && (workspace == null || nodeDatasources.Datasources == workspace.Datasources))
                {
                    found = nodeDatasources;
                    break;
                }
            }
            return found;
        }

        public WorkspaceTreeNodeDatasource FindNodeDatasource(Datasource datasource)
        {
            WorkspaceTreeNodeDatasource found = null;
            foreach (WorkspaceTreeNodeBase node in AllNodes(this.Nodes))
            {
                WorkspaceTreeNodeDatasource nodeDatasource = node as WorkspaceTreeNodeDatasource;
                if (nodeDatasource != null && nodeDatasource.Datasource == datasource)
                {
                    found = nodeDatasource;
                    break;
                }
            }
            return found;
        }

        public WorkspaceTreeNodeBase FindNodeDataset(Dataset dataset)
        {
            WorkspaceTreeNodeBase found = null;
            foreach (WorkspaceTreeNodeBase node in AllNodes(this.Nodes))
            {
                WorkspaceTreeNodeDataset nodeDataset = node as WorkspaceTreeNodeDataset;
                if (nodeDataset != null && nodeDataset.Dataset == dataset)
                {
                    found = nodeDataset;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Sets a node's status, and that of all nodes below it when asked.
        /// </summary>
        public void UpdateNodeStatus(WorkspaceTreeNodeBase node, WorkspaceTreeNodeStatus status, bool includeChildren)
        {
            if (node == null)
            {
                return;
            }
            node.NodeStatus = status;
            if (includeChildren)
            {
                foreach (WorkspaceTreeNodeBase child in AllNodes(node.Nodes))
                {
                    child.NodeStatus = status;
                }
            }
        }

        protected WorkspaceTreeNodeWorkspace BuildNodeWorkspace(TreeNode nodeParent, Workspace workspace)
        {
            WorkspaceTreeNodeWorkspace node = new WorkspaceTreeNodeWorkspace(workspace);
            AddNode(nodeParent, node);
            return node;
        }

        public WorkspaceTreeNodeDatasource BuildNodeDatasource(WorkspaceTreeNodeDatasources nodeParent, Datasource datasource, WorkspaceTreeNodeStatus nodeStatus)
        {
            WorkspaceTreeNodeDatasource node = new WorkspaceTreeNodeDatasource(datasource);
            node.NodeStatus = nodeStatus;
            AddNode(nodeParent, node);
            return node;
        }

        public WorkspaceTreeNodeDataset BuildNodeDataset(WorkspaceTreeNodeDatasource nodeParent, Dataset dataset, WorkspaceTreeNodeStatus nodeStatus)
        {
            WorkspaceTreeNodeDataset node = CreateNodeDataset(dataset);
            node.NodeStatus = nodeStatus;
            AddNode(nodeParent, node);
            return node;
        }

        protected void BuildNodeDatasetNetworkChild(WorkspaceTreeNodeDataset nodeParent, DatasetVector childDataset)
        {
            if (childDataset != null)
            {
                AddNode(nodeParent, new WorkspaceTreeNodeDatasetVector(childDataset));
            }
        }

        protected void BuildNodeTopologyDatasetRelations(WorkspaceTreeNodeDataset nodeParent, DatasetTopology dataset)
        {
            AddNode(nodeParent, new WorkspaceTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_TopologyDatasetRelations, dataset, WorkspaceTreeNodeDataType.TopologyDatasetRelations));
        }

        protected void BuildNodeTopologyErrorDatasets(WorkspaceTreeNodeDataset nodeParent, DatasetTopology dataset)
        {
            AddNode(nodeParent, new WorkspaceTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_TopologyErrorDatasets, dataset, WorkspaceTreeNodeDataType.TopologyErrorDatasets));
        }

        /// <summary>
        /// A dataset node with no menu of its own kind takes the menu kept for all datasets.
        /// </summary>
        protected override ContextMenuStrip GetNodeContextMenuStrip(TreeNodeBase node)
        {
            ContextMenuStrip menu = base.GetNodeContextMenuStrip(node);
            WorkspaceTreeNodeDataset nodeDataset = node as WorkspaceTreeNodeDataset;
            if (menu == null && nodeDataset != null)
            {
                menu = NodeContextMenuStrips[WorkspaceTreeNodeDataType.Dataset];
            }
            return menu;
        }

        internal static WorkspaceTreeNodeDataset CreateNodeDataset(Dataset dataset)
        {
            if (dataset is DatasetTopology)
            {
                return new WorkspaceTreeNodeDatasetTopology((DatasetTopology)dataset);
            }
            if (dataset is DatasetVector)
            {
                return dataset.Type == DatasetType.Tabular
                    ? new WorkspaceTreeNodeDataset(dataset, WorkspaceTreeNodeDataType.DatasetTabular)
                    : new WorkspaceTreeNodeDatasetVector((DatasetVector)dataset);
            }
            if (dataset is DatasetImageCollection)
            {
                return new WorkspaceTreeNodeDataset(dataset, WorkspaceTreeNodeDataType.DatasetImageCollection);
            }
            if (dataset is DatasetImage)
            {
                return new WorkspaceTreeNodeDatasetImage((DatasetImage)dataset);
            }
            if (dataset is DatasetGrid)
            {
                return new WorkspaceTreeNodeDatasetGrid((DatasetGrid)dataset);
            }
            return new WorkspaceTreeNodeDataset(dataset, WorkspaceTreeNodeDataType.DatasetUnknown);
        }

        private void AddNode(TreeNode nodeParent, TreeNode node)
        {
            if (nodeParent == null)
            {
                this.Nodes.Add(node);
            }
            else
            {
                nodeParent.Nodes.Add(node);
            }
        }

        private static void AddNamesNode(TreeNode nodeParent, string text, WorkspaceTreeNodeDataType groupType, WorkspaceTreeNodeDataType itemType, int count, Func<int, string> name)
        {
            WorkspaceTreeNodeBase group = new WorkspaceTreeNodeBase(text, null, groupType);
            for (int i = 0; i < count; i++)
            {
                group.Nodes.Add(NameNode(name(i), itemType));
            }
            nodeParent.Nodes.Add(group);
        }

        private WorkspaceTreeNodeBase FindRootNode(WorkspaceTreeNodeDataType dataType)
        {
            foreach (TreeNode node in this.Nodes)
            {
                WorkspaceTreeNodeBase nodeBase = node as WorkspaceTreeNodeBase;
                if (nodeBase != null && nodeBase.NodeType == dataType)
                {
                    return nodeBase;
                }
            }
            return null;
        }

        private WorkspaceTreeNodeBase FindChildNode(WorkspaceTreeNodeDataType dataType)
        {
            foreach (WorkspaceTreeNodeBase node in AllNodes(this.Nodes))
            {
                if (node.NodeType == dataType)
                {
                    return node;
                }
            }
            return null;
        }

        private static System.Collections.Generic.IEnumerable<WorkspaceTreeNodeBase> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                WorkspaceTreeNodeBase nodeBase = node as WorkspaceTreeNodeBase;
                if (nodeBase != null)
                {
                    yield return nodeBase;
                }
                foreach (WorkspaceTreeNodeBase child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }
        // Orders the child nodes of a node by the comparer, keeping the nodes themselves.
        public void SortNodes(TreeNode node, System.Collections.Generic.IComparer<WorkspaceTreeNodeBase> comparer)
        {
            if (node == null || comparer == null)
            {
                return;
            }
            System.Collections.Generic.List<WorkspaceTreeNodeBase> children = new System.Collections.Generic.List<WorkspaceTreeNodeBase>();
            foreach (TreeNode child in node.Nodes)
            {
                WorkspaceTreeNodeBase childBase = child as WorkspaceTreeNodeBase;
                if (childBase != null)
                {
                    children.Add(childBase);
                }
            }
            System.Collections.Generic.List<WorkspaceTreeNodeBase> sorted = new System.Collections.Generic.List<WorkspaceTreeNodeBase>(children);
            for (int i = 1; i < sorted.Count; i++)
            {
                WorkspaceTreeNodeBase current = sorted[i];
                int j = i - 1;
                while (j >= 0 && comparer.Compare(sorted[j], current) > 0)
                {
                    sorted[j + 1] = sorted[j];
                    j--;
                }
                sorted[j + 1] = current;
            }
            this.BeginUpdate();
            foreach (WorkspaceTreeNodeBase child in children)
            {
                child.Remove();
            }
            foreach (WorkspaceTreeNodeBase child in sorted)
            {
                node.Nodes.Add(child);
            }
            this.EndUpdate();
        }

        // Hiding a group takes its node out of the tree that the workspace filled.
        public bool MapsNodeVisible { get { return MapsNode != null; } set { SetNodeVisible(MapsNode, value); } }
        public bool LayoutsNodeVisible { get { return LayoutsNode != null; } set { SetNodeVisible(LayoutsNode, value); } }
        public bool ScenesNodeVisible { get { return ScenesNode != null; } set { SetNodeVisible(ScenesNode, value); } }
        public bool ResourcesNodeVisible { get { return ResourcesNode != null; } set { SetNodeVisible(ResourcesNode, value); } }

        private static void SetNodeVisible(TreeNode node, bool visible)
        {
            if (!visible && node != null)
            {
                node.Remove();
            }
        }
        // Orders the node's children by the comparer.
        public void SortNodes(WorkspaceTreeNodeBase node, global::System.Collections.Generic.IComparer<WorkspaceTreeNodeBase> comparer) { if (node == null) { return; } global::System.Collections.Generic.List<WorkspaceTreeNodeBase> children = new global::System.Collections.Generic.List<WorkspaceTreeNodeBase>(); foreach (global::System.Windows.Forms.TreeNode child in node.Nodes) { if (child is WorkspaceTreeNodeBase) { children.Add((WorkspaceTreeNodeBase)child); } } children.Sort(comparer); foreach (WorkspaceTreeNodeBase child in children) { node.Nodes.Remove(child); node.Nodes.Add(child); } }

        private readonly System.Collections.Generic.Dictionary<InteractionType, Delegate> m_interactions = new System.Collections.Generic.Dictionary<InteractionType, Delegate>();

        /// <summary>
        /// The handlers that a caller puts in place of the tree's own answer to a drag or a key: DragEventHandler for
        /// the drag kinds, KeyEventHandler for the key kinds (Delete and F2 on a node).
        /// </summary>
        public System.Collections.Generic.Dictionary<InteractionType, Delegate> Interactions
        {
            get { return m_interactions; }
        }

        private bool RunInteraction(InteractionType type, EventArgs e)
        {
            Delegate handler;
            if (!m_interactions.TryGetValue(type, out handler) || handler == null)
            {
                return false;
            }
            handler.DynamicInvoke(this, e);
            return true;
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (!RunInteraction(InteractionType.DragEnter, drgevent))
            {
                base.OnDragEnter(drgevent);
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (!RunInteraction(InteractionType.DragDrop, drgevent))
            {
                base.OnDragDrop(drgevent);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            InteractionType type = e.KeyCode == Keys.Delete ? InteractionType.KeyUpDelete : InteractionType.KeyUpLabelEdit;
            if ((e.KeyCode != Keys.Delete && e.KeyCode != Keys.F2) || !RunInteraction(type, e))
            {
                base.OnKeyUp(e);
            }
        }

        // A finished edit of a map, layout or scene node's label renames it in the workspace's collection, whose Renamed
        // event the tree and the open windows follow; an empty or taken name is refused and the old label stays.
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            WorkspaceTreeNodeBase node = e.Node as WorkspaceTreeNodeBase;
            if (e.CancelEdit || e.Label == null || node == null || m_workspace == null)
            {
                return;
            }
            string oldName = node.GetData() as string;
            if (node.NodeType == WorkspaceTreeNodeDataType.Map)
            {
                e.CancelEdit = e.Label.Length == 0 || !m_workspace.Maps.Rename(oldName, e.Label);
            }
            else if (node.NodeType == WorkspaceTreeNodeDataType.Layout)
            {
                e.CancelEdit = e.Label.Length == 0 || !m_workspace.Layouts.Rename(oldName, e.Label);
            }
            else if (node.NodeType == WorkspaceTreeNodeDataType.Scene)
            {
                e.CancelEdit = e.Label.Length == 0 || !m_workspace.Scenes.Rename(oldName, e.Label);
            }
        }

        // The node of one map, layout or scene name, of the node class of its kind.
        private static WorkspaceTreeNodeBase NameNode(string name, WorkspaceTreeNodeDataType itemType)
        {
            if (itemType == WorkspaceTreeNodeDataType.Map)
            {
                return new WorkspaceTreeNodeMapName(name, name);
            }
            if (itemType == WorkspaceTreeNodeDataType.Layout)
            {
                return new WorkspaceTreeNodeLayoutName(name, name);
            }
            return new WorkspaceTreeNodeSceneName(name, name);
        }
    }
}
