/*
 * Keeps a WinForms tree of datasources and datasets in step with a SuperMap workspace by reacting
 * to workspace, datasource-collection and dataset-collection events. RegisterEvents wires the
 * workspace and its datasources; opening, creating or closing the workspace calls FillTree, which
 * clears the nodes and rebuilds one node per datasource through BuildNodeDatasourceAndNodeChild.
 * That method also subscribes the datasource's dataset collection, so later dataset creates,
 * renames and deletes patch single nodes instead of rebuilding. Every register method unregisters
 * the same handlers first, and Dispose unhooks all three levels before clearing nodes. Handlers
 * catch and drop all exceptions, so a failure ends that handler's remaining steps without reaching
 * the event source.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Builds on WorkspaceTree, whose Workspace property and FindNode and BuildNode helpers supply
    /// the lookups and node creation used throughout.
    /// </summary>
    internal class WorkspaceManagerTreeDatasources : WorkspaceTree
    {
        /// <summary>
        /// Read at build time by BuildNodeDatasourceAndNodeChild and datasets_Created; changing it
        /// adds or removes no existing nodes and affects only later builds and Created events.
        /// </summary>
        internal bool m_DatasetNodeVisible = true;
        public WorkspaceManagerTreeDatasources()
        {
        }

        /// <summary>
        /// Write-only, so callers can turn dataset nodes off but cannot read the current setting
        /// through it.
        /// </summary>
        internal bool DatasetNodeVisible
        {
            set 
            {
                m_DatasetNodeVisible = value;
            }
        }

        /// <summary>
        /// Dataset events are not wired here; they are subscribed per datasource while its node is
        /// built. If Workspace is null, reading Workspace.Datasources throws and the datasource
        /// hookup is skipped.
        /// </summary>
        protected void RegisterEvents()
        {
            try
            {
                RegisterWorkspaceEvents(this.Workspace);

                RegisterDatasourceEvents(this.Workspace.Datasources);
            }
            catch
            {
            	// ignore
            }
        }

        /// <summary>
        /// Leaves the per-datasource dataset handlers in place; Dispose removes those separately.
        /// </summary>
        protected void UnregisterEvents()
        {
            try
            {
                UnregisterWorkspaceEvents(this.Workspace);

                UnregisterDatasourceEvents(this.Workspace.Datasources);
            }
            catch
            {
            	// ignore
            }
        }

        #region 事件
        
        // 注销工作空间事件
        private void UnregisterWorkspaceEvents(SuperMap.Data.Workspace workspace)
        {
            try
            {
                // Each removal matches the delegate by target and method, so it detaches exactly
                // what RegisterWorkspaceEvents attached.
                workspace.Closed-=new WorkspaceClosedEventHandler(workspace_Closed);
                workspace.Closing-=new WorkspaceClosingEventHandler(workspace_Closing);
                workspace.Created-=new WorkspaceCreatedEventHandler(workspace_Created);
                workspace.Opened-=new WorkspaceOpenedEventHandler(workspace_Opened);
                workspace.SavedAs -= new WorkspaceSavedAsEventHandler(workspace_SavedAs);
            }
            catch
            {
            	// ignore
            }
        }

        private void workspace_SavedAs(object sender, WorkspaceSavedAsEventArgs args)
        {
            try
            {
                // Treats the first root node as the workspace node; if it is some other node type,
                // the as cast gives null and the next call throws into the catch, so nothing is
                // updated.
                WorkspaceTreeNodeWorkspace nodeWorkspace = this.Nodes[0] as WorkspaceTreeNodeWorkspace;
                nodeWorkspace.UpdateNodeText();
                // After save-as, the workspace node's status goes back to Normal.
                this.UpdateNodeStatus(nodeWorkspace, WorkspaceTreeNodeStatus.Normal, true);
            }
            catch
            {
            	
            	// ignore
            }

        }

        /// <summary>
        /// Opened, Created and Closed all rebuild the whole tree, since each of them replaces the
        /// set of datasources the nodes stand for.
        /// </summary>
        private void workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            try
            {
                this.FillTree();
            }
            catch
            {
                // ignore
            }
        }

        private void workspace_Created(object sender, WorkspaceCreatedEventArgs e)
        {
            try
            {
                this.FillTree();
            }
            catch
            {
            	
            	// ignore
            }
        }

        private void workspace_Closing(object sender, WorkspaceClosingEventArgs e)
        {

        }

        private void workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            try
            {
                this.FillTree();
            }
            catch
            {
                // ignore
            }
        }

        // 注册工作空间事件
        private void RegisterWorkspaceEvents(SuperMap.Data.Workspace workspace)
        {
            try
            {
                // Detaching first means two calls leave one subscription per event instead of two,
                // which would otherwise run each handler twice per event.
                this.UnregisterWorkspaceEvents(workspace);
                workspace.Closed+=new WorkspaceClosedEventHandler(workspace_Closed);
                workspace.Closing+=new WorkspaceClosingEventHandler(workspace_Closing);
                workspace.Created+=new WorkspaceCreatedEventHandler(workspace_Created);
                workspace.Opened+=new WorkspaceOpenedEventHandler(workspace_Opened);
                workspace.SavedAs += new WorkspaceSavedAsEventHandler(workspace_SavedAs);
            }
            catch
            {
            }
        }

        // 注册数据源集合事件
        private void RegisterDatasourceEvents(SuperMap.Data.Datasources datasources)
        {
            try
            {
                // Same detach-then-attach step as for the workspace, so repeated registration
                // stays single.
                this.UnregisterDatasourceEvents(datasources);
                datasources.AliasModified += new DatasourceAliasModifiedEventHandler(datasources_AliasModified);
                datasources.AliasModifying += new DatasourceAliasModifyingEventHandler(datasources_AliasModifying);
                datasources.Closed+=new DatasourceClosedEventHandler(datasources_Closed);
                datasources.Closing+=new DatasourceClosingEventHandler(datasources_Closing);
                datasources.Created+=new DatasourceCreatedEventHandler(datasources_Created);
                datasources.Opened+=new DatasourceOpenedEventHandler(datasources_Opened);
            }
            catch
            {
            }
        }

        private void UnregisterDatasourceEvents(SuperMap.Data.Datasources datasources)
        {
            try
            {
                datasources.AliasModified -= new DatasourceAliasModifiedEventHandler(datasources_AliasModified);
                datasources.AliasModifying -= new DatasourceAliasModifyingEventHandler(datasources_AliasModifying);
                datasources.Closed-=new DatasourceClosedEventHandler(datasources_Closed);
                datasources.Closing-=new DatasourceClosingEventHandler(datasources_Closing);
                datasources.Created-=new DatasourceCreatedEventHandler(datasources_Created);
                datasources.Opened-=new DatasourceOpenedEventHandler(datasources_Opened);
            }
            catch
            {
            }
        }

        // 数据源打开完成
        private void datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            try
            {
                // Finds the container node for the datasource's workspace and adds the datasource
                // with Normal status; the Created handler does the same with New status.
                WorkspaceTreeNodeDatasources nodeDatasources = this.FindNodeDatasources(e.Datasource.Workspace);
                BuildNodeDatasourceAndNodeChild(nodeDatasources, e.Datasource, WorkspaceTreeNodeStatus.Normal);
            }
            catch
            {
            	// ignore
            }
        }

        // 数据源创建完成
        private void datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            try
            {
                WorkspaceTreeNodeDatasources nodeDatasources = this.FindNodeDatasources(e.Datasource.Workspace);
                BuildNodeDatasourceAndNodeChild(nodeDatasources, e.Datasource, WorkspaceTreeNodeStatus.New);
            }
            catch
            {
            	// ignore
            }
        }

        // 数据源即将关闭
        private void datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                // Runs before the datasource closes, while its Datasets collection can still be
                // reached. Dataset handlers are detached before the node lookup is used, so they
                // are removed even if no node is found and Remove then throws.
                WorkspaceTreeNodeDatasource nodeDatasource = this.FindNodeDatasource(e.Datasource);
                this.UnregisterDatasetEvents(e.Datasource.Datasets);
                nodeDatasource.Remove();
            }
            catch
            {
            	// ignore
            }
        }

        // 数据源关闭完成
        private void datasources_Closed(object sender, DatasourceClosedEventArgs args)
        {


        }

        // 即将修改数据源别名
        private void datasources_AliasModifying(object sender, DatasourceAliasModifyingEventArgs e)
        {
            
        }

        // 完成修改数据源别名
        private void datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            try
            {
                // A datasource with no node in the tree is skipped, so an alias change only
                // relabels an existing node.
                WorkspaceTreeNodeDatasource nodeDatasource = this.FindNodeDatasource(e.Datasource);
                if (nodeDatasource != null)
                {
                    nodeDatasource.Text =e.Datasource.Alias;
                }
            }
            catch
            {

            }
        }

        // 注册数据集集合事件
        private void RegisterDatasetEvents(SuperMap.Data.Datasets datasets)
        {
            try
            {
                // Detach-then-attach again, so rebuilding a datasource node does not stack dataset
                // handlers.
                this.UnregisterDatasetEvents(datasets);
                datasets.Created+=new DatasetCreatedEventHandler(datasets_Created);
                datasets.Deleted+=new DatasetDeletedEventHandler(datasets_Deleted);
                datasets.DeletedAll+=new DatasetsDeletedAllEventHandler(datasets_DeletedAll);
                datasets.Deleting+=new DatasetDeletingEventHandler(datasets_Deleting);
                datasets.DeletingAll+=new DatasetsDeletingAllEventHandler(datasets_DeletingAll);
                datasets.Renamed+=new DatasetRenamedEventHandler(datasets_Renamed);
                datasets.Renaming+=new DatasetRenamingEventHandler(datasets_Renaming);
            }
            catch
            {
            }
        }

        private void UnregisterDatasetEvents(SuperMap.Data.Datasets datasets)
        {
            try
            {
                datasets.Created-=new DatasetCreatedEventHandler(datasets_Created);
                datasets.Deleted-=new DatasetDeletedEventHandler(datasets_Deleted);
                datasets.DeletedAll-=new DatasetsDeletedAllEventHandler(datasets_DeletedAll);
                datasets.Deleting-=new DatasetDeletingEventHandler(datasets_Deleting);
                datasets.DeletingAll-=new DatasetsDeletingAllEventHandler(datasets_DeletingAll);
                datasets.Renamed -= new DatasetRenamedEventHandler(datasets_Renamed);
                datasets.Renaming -= new DatasetRenamingEventHandler(datasets_Renaming);
            }
            catch
            {
            }
        }

        private void datasets_Renaming(object sender, DatasetRenamingEventArgs e)
        {

        }

        private void datasets_Renamed(object sender, DatasetRenamedEventArgs e)
        {
            try
            {
                // The lookup uses NewName, so it relies on the collection already holding the
                // dataset under its new name when Renamed fires.
                SuperMap.Data.Datasets datasets = sender as SuperMap.Data.Datasets;
                SuperMap.Data.Dataset dataset = datasets[e.NewName];
                WorkspaceTreeNodeDataset nodeDataset = this.FindNodeDataset(dataset) as WorkspaceTreeNodeDataset;
                nodeDataset.Text = e.NewName;
            }
            catch
            {

            }
            
        }

        private void datasets_DeletingAll(object sender, DatasetsDeletingAllEventArgs e)
        {

        }

        // 即将删除数据集
        private void datasets_Deleting(object sender, DatasetDeletingEventArgs e)
        {
            try
            {
                // Handled in Deleting rather than Deleted because the dataset is still in the
                // collection and can be fetched by name to find its node.
                SuperMap.Data.Datasets datasets = sender as SuperMap.Data.Datasets;
                SuperMap.Data.Dataset dataset = datasets[e.DatasetName];
                WorkspaceTreeNodeDataset nodeDataset = this.FindNodeDataset(dataset) as WorkspaceTreeNodeDataset;
                nodeDataset.Remove();
            }
            catch
            {
            }
        }

        // 已经删除全部数据集
        private void datasets_DeletedAll(object sender, DatasetsDeletedAllEventArgs e)
        {
            try
            {
                // Clears every child under the datasource node in one step instead of removing
                // datasets one by one.
                SuperMap.Data.Datasets datasets = sender as SuperMap.Data.Datasets;
                SuperMap.Data.Datasource datasource = datasets.Datasource;
                WorkspaceTreeNodeDatasource nodeDatasource = this.FindNodeDatasource(datasource);
                nodeDatasource.Nodes.Clear();
            }
            catch
            {
            }
        }

        // 已经删除数据集
        private void datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {

        }

        // 创建完成一个数据集
        private void datasets_Created(object sender, DatasetCreatedEventArgs e)
        {
            try
            {
                // The dataset is looked up even when m_DatasetNodeVisible is false; only node
                // creation is skipped then.
                SuperMap.Data.Datasets datasets = sender as SuperMap.Data.Datasets;
                SuperMap.Data.Datasource datasource = datasets.Datasource;
                WorkspaceTreeNodeDatasource nodeDatasource = this.FindNodeDatasource(datasource);
                SuperMap.Data.Dataset dataset = datasets[e.DatasetName];
                if (m_DatasetNodeVisible)
                {
                    // New status marks it apart from datasets loaded with the datasource, which
                    // get Normal.
                    this.BuildNodeDatasetAndNodeChild(nodeDatasource, dataset, WorkspaceTreeNodeStatus.New);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 数据源排序
        /// <summary>
        /// 根据比较器对象对数据源进行排序
        /// </summary>
        /// <param name="comparer">比较器对象</param>
        public void SortDatasource(IComparer<WorkspaceTreeNodeDatasource> comparer)
        {
            // Copies the child nodes, sorts the copy, then clears and re-adds them. For children
            // C, A, B and a comparer by text, the result is A, B, C. List.Sort is not stable, so
            // nodes the comparer ranks equal may swap places.
            List<WorkspaceTreeNodeDatasource> lstNode = new List<WorkspaceTreeNodeDatasource>();
            WorkspaceTreeNodeDatasources nodeDatasources = this.FindNodeDatasources(this.Workspace);
            // With no datasources container node the method does nothing.
            if (nodeDatasources != null)
            {
                // No try here: a child that is not a WorkspaceTreeNodeDatasource throws
                // InvalidCastException out to the caller.
                foreach (WorkspaceTreeNodeDatasource node in nodeDatasources.Nodes)
                {
                    lstNode.Add(node);
                }
                lstNode.Sort(comparer);
                // BeginUpdate and EndUpdate around the clear and re-add let the tree repaint once
                // instead of per node.
                this.BeginUpdate();
                nodeDatasources.Nodes.Clear();
                nodeDatasources.Nodes.AddRange(lstNode.ToArray());
                this.EndUpdate();
                // Clearing the selection drops a reference to a node that was removed and
                // re-added.
                nodeDatasources.TreeView.SelectedNode = null;
            }
        }
        #endregion

        #region 树结构构造
        
        // 构造工作空间节点及其子结点
        private void BuildNodeWorkspaceAndNodeChild()
        {
            try
            {
                // Removes all roots, then builds the workspace node with no parent, hooks its
                // rename event, adds datasource nodes and expands it.
                this.Nodes.Clear();

                WorkspaceTreeNodeWorkspace nodeParent = this.BuildNodeWorkspace(null, this.Workspace);
                if(nodeParent!=null)
                {
                    nodeParent.WorkspaceRenamed+=new WorkspaceRenamedEventHandler(nodeWorkspace_WorkspaceRenamed);
                }
                this.BuildNodeDatasourcesAndNodeChild(nodeParent);

                nodeParent.Expand();
            }
            catch
            {
            }
        }

        // 工作空间重命名已经完成
        private void nodeWorkspace_WorkspaceRenamed(object sender, WorkspaceRenamedEventArgs e)
        {

        }

        // 构造数据源节点及其子节点
        private void BuildNodeDatasourcesAndNodeChild(WorkspaceTreeNodeWorkspace nodeParent)
        {
            try
            {
                // Every datasource in the workspace gets a node with Normal status; the parent
                // argument is passed as null.
                foreach (SuperMap.Data.Datasource datasource in this.Workspace.Datasources)
                {
                    this.BuildNodeDatasourceAndNodeChild(null, datasource, WorkspaceTreeNodeStatus.Normal);
                }
            }
            catch
            {
            }
        }

        // 构造数据源节点及其子结点
        private void BuildNodeDatasourceAndNodeChild(WorkspaceTreeNodeDatasources nodeParent, SuperMap.Data.Datasource datasource, WorkspaceTreeNodeStatus nodeStatus)
        {
            try
            {
                // Dataset events are registered even when dataset nodes are hidden, so rename,
                // delete and create events for that datasource still reach this tree.
                WorkspaceTreeNodeDatasource nodeDatasource = this.BuildNodeDatasource(nodeParent, datasource, nodeStatus);
                this.RegisterDatasetEvents(datasource.Datasets);
                // With dataset nodes turned off, the datasource node has no children.
                if (m_DatasetNodeVisible)
                {
                    foreach (SuperMap.Data.Dataset dataset in datasource.Datasets)
                    {
                        this.BuildNodeDatasetAndNodeChild(nodeDatasource, dataset, WorkspaceTreeNodeStatus.Normal);
                    }
                }
            }
            catch
            {
            }
        }

        // 构造数据集节点及其子结点
        private void BuildNodeDatasetAndNodeChild(WorkspaceTreeNodeDatasource nodeParent, SuperMap.Data.Dataset dataset, WorkspaceTreeNodeStatus nodeStatus)
        {
            try
            {
                WorkspaceTreeNodeDataset nodeDataset = this.BuildNodeDataset(nodeParent, dataset, nodeStatus);
                // Network datasets are checked first and get a child node from ChildDataset;
                // topology datasets get relation and error-dataset nodes; other types stay leaves.
                if (dataset.Type == DatasetType.Network)
                {
                    this.BuildNodeDatasetNetworkChild(nodeDataset, (dataset as DatasetVector).ChildDataset);
                }
                else if (dataset is DatasetTopology)
                {
                    this.BuildNodeTopologyDatasetRelations(nodeDataset, dataset as DatasetTopology);
                    this.BuildNodeTopologyErrorDatasets(nodeDataset, dataset as DatasetTopology);
                }
            }
            catch
            {
            }
        }
        #endregion    
    
        /// <summary>
        /// Declared with new, so it hides the base FillTree: the handlers here call this version,
        /// while a call made through a WorkspaceTree reference reaches the base one.
        /// </summary>
        protected new void FillTree()
        {
            try
            {
                this.Nodes.Clear();

                // Rebuilds only datasource nodes at the root; no workspace node is created on this
                // path.
                this.BuildNodeDatasourcesAndNodeChild(null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// When disposing, removes workspace and datasource-collection handlers, then each
        /// datasource's dataset handlers, which UnregisterEvents does not cover.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.UnregisterEvents();
                    // Its own try lets a failure while iterating datasources still reach
                    // Nodes.Clear and base.Dispose.
                    try
                    {
                        foreach (SuperMap.Data.Datasource datasource in this.Workspace.Datasources)
                        {
                            this.UnregisterDatasetEvents(datasource.Datasets);
                        }
                    }
                    catch
                    {
                    }
                }
                // Nodes are cleared whether or not disposing is true.
                this.Nodes.Clear();
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the control name and a default size of 323 by 453 between SuspendLayout and
        /// ResumeLayout(false), which skips an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WorkspaceManager
            // 
            this.Name = "WorkspaceManager";
            this.Size = new System.Drawing.Size(323, 453);
            this.ResumeLayout(false);
        }
    }
}
