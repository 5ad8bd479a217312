/*
 * Frame plugin for the desktop host. It builds the main window, wires workspace, datasource and
 * workspace-tree events, and keeps the application's active datasources, datasets, dataset groups
 * and collection items in step with the tree selection. The constructor refuses to run outside the
 * desktop application and creates the main form if none exists. Initialize hooks the form's
 * BeforeLoaded event, whose handler attaches the other handlers once (guarded by m_registerEvent)
 * and may start a one-shot license-expiry reminder. The selection handler fills the
 * Application.Active* arrays that the delete-key handler later reads. ExitInstance saves recent
 * files, detaches handlers, disposes the workspace manager and clears the registration flag so a
 * later load registers again.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using SuperMap.UI;
    /// <summary>
    /// Overrides Initialize, ExitInstance and GetDefaultConfigString of Plugin; every event handler
    /// below is private and is reached only through subscriptions made inside this class.
    /// </summary>
    internal class _PluginFrame: Plugin
    {
        /// <summary>
        /// Aliases of datasources already reported as disconnected. An alias stays here until its
        /// datasource closes or the workspace closes, so a datasource that loses its connection
        /// repeatedly produces only one warning in between.
        /// </summary>
        List<string> m_disconnectedDatasource;

        public _PluginFrame(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // Construction fails with a LicenseException unless ApplicationInfoWrap reports a
            // desktop application, so the plugin cannot be created in any other host.
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                throw new LicenseException(typeof(Application));
            }
            m_disconnectedDatasource = new List<string>();
            // License.VerifyFailed is static; removing the handler before adding it keeps this
            // instance attached only once, so one failed verification shows one message box.
            SuperMap.Data.License.VerifyFailed -= License_VerifyFailed;
            SuperMap.Data.License.VerifyFailed += License_VerifyFailed;

            // The main form is built only when none exists yet; an existing main form is left as
            // it is and gets no DockBarTimer or HandleDestroyed hook from here.
            if (Application.ActiveApplication.MainForm == null)
            {
                try
                {
                    Application.ActiveApplication.MainForm = new _FormMain();
                    FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                    mainForm.DockBarTimer = new DockBarTimer();
                    // The handler is wrapped in a WeakEventHandler whose RemoveDelegateCode knows
                    // how to detach the wrapper from HandleDestroyed; the plain delegate is kept
                    // in a field so the plugin holds its own reference to it.
                    WeakHandleDestroyedDeleget = new EventHandler(MainForm_HandleDestroyed);
                    WeakEventHandler eventHandler = new WeakEventHandler(WeakHandleDestroyedDeleget);
                    eventHandler.RemoveDelegateCode = (weakEventHandler) => mainForm.HandleDestroyed -= weakEventHandler;
                    mainForm.HandleDestroyed += eventHandler;
                }
                catch (Exception ex)
                {
                    // Failures while building the main form are only written to the output window
                    // as a stack trace; the constructor still completes, and MainForm keeps
                    // whatever was assigned before the failure.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
                }
            }
        }

        /// <summary>
        /// Runs every time the static license verification reports failure; it only informs the
        /// user and does not stop the application.
        /// </summary>
        private void License_VerifyFailed(object sender, LicenseVerifyFailedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError,
                        SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

        }

        /// <summary>
        /// Delegates that are wrapped by WeakEventHandler instances; they are kept as fields so the
        /// plugin owns a reference to each delegate it attaches that way.
        /// </summary>
        EventHandler WeakHandleDestroyedDeleget;
        EventHandler WeakRecentGroupChangedDelegate;
        EventHandler WeakLoadedDelegate;

        /// <summary>
        /// Set once BeforeLoaded has attached the workspace, datasource and tree handlers.
        /// ExitInstance clears it, so a later BeforeLoaded attaches them again instead of adding
        /// duplicates.
        /// </summary>
        private bool m_registerEvent = false;

        /// <summary>
        /// Runs each time the main form raises BeforeLoaded; the registration part is guarded and
        /// the license reminder part depends on first-load state.
        /// </summary>
        private void MainForm_BeforeLoaded(object sender, EventArgs e)
        {
            try
            {
                // These subscriptions use += with no prior -=, so without this guard every
                // BeforeLoaded would add another copy, and each workspace or datasource event
                // would then run its handler several times.
                if (m_registerEvent == false)
                {
                    Application.ActiveApplication.Workspace.Opened += Workspace_Opened;
                    Application.ActiveApplication.Workspace.Closed += Workspace_Closed;
                    Application.ActiveApplication.Workspace.Datasources.Created += Datasources_Created;
                    Application.ActiveApplication.Workspace.Datasources.Opened += Datasources_Opened;
                    Application.ActiveApplication.Workspace.Datasources.Closed += Datasources_Closed;
                    Application.ActiveApplication.Workspace.Datasources.AliasModifying += Datasources_AliasModifying;
                    WeakRecentGroupChangedDelegate = new EventHandler(_RecentFileGroup_RecentGroupChanged);
                    WeakEventHandler eventHandler = new WeakEventHandler(WeakRecentGroupChangedDelegate);
                    eventHandler.RemoveDelegateCode = (weakEventHandler) => _RecentFileGroup.RecentGroupChanged -= weakEventHandler;
                    _RecentFileGroup.RecentGroupChanged += eventHandler;

                    // Tree hooks are installed only if the workspace manager and its tree already
                    // exist. If they don't, m_registerEvent is still set below, so the hooks are
                    // not retried on a later BeforeLoaded.
                    WorkspaceControlManager manager = UI.CommonToolkit.GetWorkspaceManager();
                    if (manager != null && manager.WorkspaceTree != null)
                    {
                        manager.WorkspaceTree.SelectionChanged += WorkspaceTree_SelectionChanged;
                        // Interactions is indexed by interaction type, so each assignment replaces
                        // any earlier handler for that type; DragDrop and DragEnter are both
                        // routed to the same method, which forwards to the main form.
                        manager.WorkspaceTree.Interactions[InteractionType.DragDrop] = new DragEventHandler(WorkspaceTree_DragDrop);
                        manager.WorkspaceTree.Interactions[InteractionType.DragEnter] = new DragEventHandler(WorkspaceTree_DragDrop);

                        // Delete key-up goes to WorkspaceTree_KeyUp, which deletes or closes the
                        // selected items; the label-edit key goes to BeginLabelEdit.
                        manager.WorkspaceTree.Interactions[InteractionType.KeyUpDelete] = new KeyEventHandler(WorkspaceTree_KeyUp);
                        manager.WorkspaceTree.Interactions[InteractionType.KeyUpLabelEdit] = new KeyEventHandler(BeginLabelEdit);
                    }
                    m_registerEvent = true;
                }
                // The reminder timer starts only on the main form's first load, and only for
                // commercial or commercial-trial licenses.
                if (CommonToolkit.ApplicationInfoWrap.IsMainFormFirstLoad)
                {
                    if (CommonToolkit.ApplicationInfoWrap.LicenseMode == LicenseMode.Commercial || CommonToolkit.ApplicationInfoWrap.LicenseMode == LicenseMode.CommercialTrial)
                    {
                        // A Windows Forms timer ticks on the UI thread. Its first tick comes about
                        // 1.5 seconds later (interval 1500 ms), stops the timer and shows the
                        // license tip, so the reminder is delayed instead of being shown inside
                        // BeforeLoaded.
                        Timer timer = new Timer();
                        timer.Interval = 1500;
                        timer.Tick += new EventHandler(timer_Tick);
                        timer.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
        }

        /// <summary>
        /// Reached through the weak wrapper set up in the constructor; disposes the main form's
        /// DockBarTimer when the form's window handle is destroyed.
        /// </summary>
        private void MainForm_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // sender is the form that raised the event; if it is not a FormBase the cast gives
                // null, the property read throws, and the catch logs the stack trace.
                FormBase mainForm = sender as FormBase;
                if (mainForm.DockBarTimer != null)
                {
                    mainForm.DockBarTimer.Dispose();
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
        }

        //协作版设置
        private bool IsViewer()
        {
            // Always false here, so the viewer checks in WorkspaceTree_KeyUp and BeginLabelEdit
            // never block deleting or renaming datasets.
            return false;
        }

        /// <summary>
        /// Reached through a WeakEventHandler attached in BeforeLoaded; refreshes the start menu's
        /// recent-files tab and then saves the list each time the recent file group changes.
        /// </summary>
        private void _RecentFileGroup_RecentGroupChanged(object sender, EventArgs e)
        {
            FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
            IBackstageTabRecentFile recentTab = mainForm.StartMenuManager.GetRecentFilesBackstageTab();
            recentTab.UpdateRecentFileBackstageTab();
            _RecentFileManager.SaveRecentFile();
        }

        /// <summary>
        /// Delete-key handler: sorts the selected tree nodes into one list per kind, then deletes
        /// or closes each kind with a single batch call.
        /// </summary>
        private void WorkspaceTree_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                List<Dataset> datasetCol = new List<Dataset>();
                List<string> itemCol = new List<string>();
                List<Datasource> datasourceCol = new List<Datasource>();
                List<string> mapCol = new List<string>();
                List<string> layoutCol = new List<string>();
                List<string> sceneCol = new List<string>();

                SuperMap.UI.WorkspaceTree tree = sender as SuperMap.UI.WorkspaceTree;
                for (int i = 0; i < tree.SelectedNodes.Length; i++)
                {
                    WorkspaceTreeNodeBase selectedNode = tree.SelectedNodes[i] as WorkspaceTreeNodeBase;
                    // Dataset node types are tested as bit flags, so a node with any of the
                    // vector, image or grid dataset bits takes this branch.
                    if (selectedNode != null && ((selectedNode.NodeType & (WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetGird)) != 0))
                    {
                        Dataset dataset = selectedNode.GetData() as Dataset;
                        DatasetVector dt = dataset as DatasetVector;
                        // A vector dataset with a parent dataset sits inside a collection. Meeting
                        // one ends the whole loop, so nodes after it in SelectedNodes are not
                        // collected, though the lists already filled are still processed below.
                        if (dt != null && dt.ParentDataset != null)
                        {
                            break;
                        }
                        else if (dataset != null)
                        {
                            datasetCol.Add(dataset);
                        }
                    }
                    else if (selectedNode != null && (selectedNode.NodeType == WorkspaceTreeNodeDataType.ImageName || selectedNode.NodeType == WorkspaceTreeNodeDataType.GridName))
                    {
                        // Image and grid name nodes carry the item name as a string; null or empty
                        // names are skipped.
                        string item = selectedNode.GetData() as string;
                        if (string.IsNullOrEmpty(item))
                        {
                            continue;
                        }
                        itemCol.Add(item);
                    }
                    else if (selectedNode != null && selectedNode.NodeType == WorkspaceTreeNodeDataType.Datasource)
                    {
                        Datasource datasource = selectedNode.GetData() as Datasource;
                        if (datasource != null)
                        {
                            datasourceCol.Add(datasource);
                        }
                    }
                    else if (selectedNode != null && selectedNode.NodeType == WorkspaceTreeNodeDataType.Workspace)
                    {
                        // Deleting the workspace node closes the workspace immediately, inside the
                        // loop, before any of the batched deletions below run.
                        if (selectedNode.Workspace != null)
                        {
                            CommonToolkit.WorkspaceWrap.CloseWorkspace();
                        }
                    }
                    else if (selectedNode != null && selectedNode.NodeType == WorkspaceTreeNodeDataType.MapName)
                    {
                        string map = selectedNode.GetData() as string;
                        if (map != string.Empty)
                        {
                            mapCol.Add(map);
                        }
                    }
                    else if (selectedNode != null && selectedNode.NodeType == WorkspaceTreeNodeDataType.LayoutName)
                    {
                        string layout = selectedNode.GetData() as string;
                        if (layout != null)
                        {
                            layoutCol.Add(layout);
                        }
                    }
                    else if (selectedNode != null && selectedNode.NodeType == WorkspaceTreeNodeDataType.SceneName)
                    {
                        string scene = selectedNode.GetData() as string;
                        if (scene != null)
                        {
                            sceneCol.Add(scene);
                        }
                    }
                }

                // Batches run in a fixed order: datasets, collection items, datasources, maps,
                // layouts, scenes. Because IsViewer is always false, collected datasets are always
                // deleted.
                if (datasetCol.Count > 0 && !IsViewer())
                {
                    CommonToolkit.DatasetWrap.DeleteDatasets(datasetCol.ToArray());
                }
                // Item names are removed from the first active dataset. The selection handler sets
                // that dataset to the parent image or grid collection when such name nodes are
                // selected, so this relies on the selection handler having run for the current
                // selection.
                if (itemCol.Count > 0 && Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    CommonToolkit.DatasetWrap.DeleteDatasetCollectionItems(Application.ActiveDatasets[0], itemCol.ToArray());
                }
                if (datasourceCol.Count > 0)
                {
                    // Datasources are closed, not deleted; Datasources_Closed then drops their
                    // disconnect bookkeeping and Disconnected handler.
                    _Toolkit.CloseDatasources(datasourceCol.ToArray());
                }
                if (mapCol.Count > 0)
                {
                    CommonToolkit.MapWrap.DeleteMaps(mapCol.ToArray());
                }
                if (layoutCol.Count > 0)
                {
                    CommonToolkit.LayoutWrap.DeleteMapLayout(layoutCol.ToArray());
                }
                if (sceneCol.Count > 0)
                {
                    CommonToolkit.SceneWrap.DeleteScenes(sceneCol.ToArray());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
        }

        //开启工作空间树节点的标签编辑功能，参数sender为工作空间树，e.key为键值
        private void BeginLabelEdit(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the primary SelectedNode is considered, not the whole multi-selection; its
                // type decides whether editing may start.
                SuperMap.UI.WorkspaceTree tree = sender as SuperMap.UI.WorkspaceTree;
                WorkspaceTreeNodeBase selectedNode = tree.SelectedNode as WorkspaceTreeNodeBase;
                object data = selectedNode.GetData();
                // Renaming is allowed for workspace, datasource, map name, scene name and layout
                // name nodes, and for dataset nodes only when their datasource is not read-only;
                // other nodes are left untouched.
                if (selectedNode is WorkspaceTreeNodeWorkspace || selectedNode is WorkspaceTreeNodeDatasource || (selectedNode is WorkspaceTreeNodeDataset && !IsViewer() && !(selectedNode.GetData() as Dataset).Datasource.IsReadOnly) || selectedNode is WorkspaceTreeNodeMapName || selectedNode is WorkspaceTreeNodeSceneName || selectedNode is WorkspaceTreeNodeLayoutName)
                {
                    // LabelEdit must be true before BeginEdit, because a TreeNode refuses to start
                    // editing in a TreeView whose LabelEdit is false.
                    tree.LabelEdit = true;
                    //开启节点的标签编辑
                    selectedNode.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
        }

        /// <summary>
        /// On close, the datasource's alias is removed from the disconnect list, the Disconnected
        /// handler attached on create or open is detached, and ActiveDatasources is set to an empty
        /// array.
        /// </summary>
        private void Datasources_Closed(object sender, DatasourceClosedEventArgs args)
        {
            try
            {
                if (m_disconnectedDatasource.Contains(args.Alias))
                {
                    m_disconnectedDatasource.Remove(args.Alias);
                }
                args.Datasource.Disconnected -= Datasource_Disconnected;
                Application.ActiveDatasources = new Datasource[0];
            }
            catch
            { }
        }

        /// <summary>
        /// Asks the user before a datasource alias changes; answering No sets Cancel, which stops
        /// the rename, and Yes lets it go ahead.
        /// </summary>
        private void Datasources_AliasModifying(object sender, DatasourceAliasModifyingEventArgs e)
        {
            DialogResult result = MessageBox.Show(SuperMap.Desktop.Properties.FrameResources.String_DatasourceAliasModifying,
                SuperMap.Desktop.Properties.FrameResources.String_DatasourceModifyingTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        //在工作空间管理器树上拖放文件(_PluginFrame)
        private void WorkspaceTree_DragDrop(object sender, DragEventArgs e)
        {
            // Both DragEnter and DragDrop arrive here and are passed unchanged to the main form's
            // own drop handler; the cast expects the main form to be a _FormMain.
            _FormMain mainForm = Application.ActiveApplication.MainForm as _FormMain;
            mainForm._FormMain_DragDrop(sender, e);
        }

        /// <summary>
        /// Warns once per alias. The first Disconnected event for an alias records it and writes a
        /// warning; later events are ignored until Datasources_Closed or Workspace_Closed removes
        /// the alias.
        /// </summary>
        private void Datasource_Disconnected(object sender, DatasourceDisconnectedEventArgs e)
        {
            if (!m_disconnectedDatasource.Contains(e.Datasource.Alias))
            {
                m_disconnectedDatasource.Add(e.Datasource.Alias);
                string message = string.Format(SuperMap.Desktop.Properties.FrameResources.String_DatasourceDisconnected, e.Datasource.Alias);
                Application.ActiveApplication.Output.Output(message, InfoType.Warning);
            }
        }

        private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            // Newly created datasources get the Disconnected handler here, opened ones in
            // Datasources_Opened, and those loaded with a workspace in Workspace_Opened.
            e.Datasource.Disconnected += Datasource_Disconnected;
        }

        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            e.Datasource.Disconnected += Datasource_Disconnected;
        }

        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            // Attaches the Disconnected handler to every datasource that the opened workspace
            // contains.
            foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
            {
                datasource.Disconnected += Datasource_Disconnected;
            }
        }

        private void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            // Clears all recorded aliases, so a datasource in the next workspace that reuses an
            // alias is warned about again.
            m_disconnectedDatasource.Clear();
        }

        /// <summary>
        /// Maps the tree selection onto the application's active datasources, datasets, dataset
        /// groups and collection items. The kind of the first selected node picks the branch, and
        /// the other selected nodes are read as that same kind.
        /// </summary>
        private void WorkspaceTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Collection items left from an earlier image or grid name selection are cleared
                // first; only the image and grid branches below set ActiveObjects again.
                if (Application.ActiveObjects != null && Application.ActiveObjects.Length > 0 && Application.ActiveObjects[0] is CollectionItemInfo)
                {
                    Application.ActiveObjects = null;
                }

                // An empty selection clears the active datasets and datasources; each assignment
                // is skipped when the array is already empty, so unchanged properties are not set
                // again.
                if (e.SelectedNodes.Length == 0)
                {
                    if (Application.ActiveDatasets.Length != 0)
                    {
                        Application.ActiveDatasets = null;
                    }
                    if (Application.ActiveDatasources.Length != 0)
                    {
                        Application.ActiveDatasources = null;
                    }
                }
                else
                {
                    WorkspaceTreeNodeBase selectedNode = e.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    if (selectedNode != null)
                    {
                        if ((selectedNode.NodeType & (WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetGird)) != 0)
                        {
                            WorkspaceTreeNodeBase parentNode = selectedNode.Parent as WorkspaceTreeNodeBase;
                            if ((parentNode.NodeType == WorkspaceTreeNodeDataType.Datasource || (parentNode.NodeType & (WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetGird)) != 0))//非集合数据集
                            {
                                // Datasources are collected without duplicates, in the order first
                                // seen. For example, datasets A and B of datasource S plus C of T
                                // give datasets [A, B, C] and datasources [S, T].
                                List<Datasource> datasourceCol = new List<Datasource>();
                                List<Dataset> datasetCol = new List<Dataset>();
                                foreach (TreeNode node in e.SelectedNodes)
                                {
                                    WorkspaceTreeNodeBase selNode = (WorkspaceTreeNodeBase)node;
                                    Dataset dataset = selNode.GetData() as Dataset;
                                    if (dataset != null)
                                    {
                                        datasetCol.Add(dataset);
                                        if (!datasourceCol.Contains(dataset.Datasource))
                                        {
                                            datasourceCol.Add(dataset.Datasource);
                                        }
                                    }
                                }
                                // Each active array is replaced only when its new content differs
                                // position by position, so reselecting the same items leaves it as
                                // it is.
                                if (!IsSameDatasource(Application.ActiveDatasources, datasourceCol.ToArray()))
                                {
                                    Application.ActiveDatasources = datasourceCol.ToArray();
                                }
                                if (!IsSameDataset(Application.ActiveDatasets, datasetCol.ToArray()))
                                {
                                    Application.ActiveDatasets = datasetCol.ToArray();

                                }
                                // Dataset and dataset-group selections exclude each other:
                                // choosing datasets clears any active groups, and the group branch
                                // below clears active datasets.
                                if (Application.ActiveDatasetGroups.Length != 0)
                                {
                                    Application.ActiveDatasetGroups = null;
                                }
                            }
                            else
                            {
                                // A dataset node whose parent is neither a datasource nor a
                                // dataset clears the active datasets and datasources instead of
                                // filling them.
                                if (Application.ActiveDatasets.Length != 0)
                                {
                                    Application.ActiveDatasets = null;
                                }
                                if (Application.ActiveDatasources.Length != 0)
                                {
                                    Application.ActiveDatasources = null;
                                }
                            }
                        }
                        else if (selectedNode.NodeType == WorkspaceTreeNodeDataType.Datasource)
                        {
                            // Selecting datasources always clears active datasets and groups.
                            // Every selected node's data is added as a datasource, so a node of
                            // another kind in the same selection adds null.
                            Application.ActiveDatasets = null;
                            Application.ActiveDatasetGroups = null;
                            List<Datasource> datasourceCol = new List<Datasource>();
                            foreach (TreeNode node in e.SelectedNodes)
                            {
                                WorkspaceTreeNodeBase selNode = (WorkspaceTreeNodeBase)node;
                                datasourceCol.Add(selNode.GetData() as Datasource);
                            }
                            if (!IsSameDatasource(Application.ActiveDatasources, datasourceCol.ToArray()))
                            {
                                Application.ActiveDatasources = datasourceCol.ToArray();
                            }
                        }
                        else if ((selectedNode.NodeType & WorkspaceTreeNodeDataType.DatasetGroup) != 0)
                        {
                            WorkspaceTreeNodeBase parentNode = selectedNode.Parent as WorkspaceTreeNodeBase;
                            if (parentNode.NodeType == WorkspaceTreeNodeDataType.Datasource || (parentNode.NodeType & WorkspaceTreeNodeDataType.DatasetGroup) != 0)//非集合数据集
                            {
                                // Groups whose parent is a datasource or another group fill the
                                // active groups and their datasources, deduplicated the same way
                                // as in the dataset branch; nodes that are not
                                // WorkspaceTreeNodeDatasetGroup are skipped.
                                List<Datasource> datasourceCol = new List<Datasource>();
                                List<DatasetGroup> datasetGroupCol = new List<DatasetGroup>();
                                foreach (TreeNode node in e.SelectedNodes)
                                {
                                    WorkspaceTreeNodeBase selNode = (WorkspaceTreeNodeBase)node;
                                    DatasetGroup datasetGroup = null;
                                    WorkspaceTreeNodeDatasetGroup dataNode = selNode as WorkspaceTreeNodeDatasetGroup;
                                    if (dataNode != null)
                                    {
                                        datasetGroup = dataNode.DatasetGroup;
                                    }
                                    if (datasetGroup != null)
                                    {
                                        datasetGroupCol.Add(datasetGroup);
                                        if (!datasourceCol.Contains(datasetGroup.Datasource))
                                        {
                                            datasourceCol.Add(datasetGroup.Datasource);
                                        }
                                    }
                                }
                                if (!IsSameDatasource(Application.ActiveDatasources, datasourceCol.ToArray()))
                                {
                                    Application.ActiveDatasources = datasourceCol.ToArray();
                                }
                                if (!IsSameDatasetGroup(Application.ActiveDatasetGroups, datasetGroupCol.ToArray()))
                                {
                                    Application.ActiveDatasetGroups = datasetGroupCol.ToArray();

                                }
                                if (Application.ActiveDatasets.Length != 0)
                                {
                                    Application.ActiveDatasets = null;
                                }
                            }
                            else
                            {
                                if (Application.ActiveDatasets.Length != 0)
                                {
                                    Application.ActiveDatasets = null;
                                }
                                if (Application.ActiveDatasources.Length != 0)
                                {
                                    Application.ActiveDatasources = null;
                                }
                            }
                        }
                        else if ((selectedNode.NodeType & WorkspaceTreeNodeDataType.ImageName) != 0)
                        {
                            WorkspaceTreeNodeBase parentNode = selectedNode.Parent as WorkspaceTreeNodeBase;
                            if (parentNode.NodeType == WorkspaceTreeNodeDataType.DatasetImage)
                            {
                                // Selecting image names inside an image collection makes that
                                // collection the only active dataset and its datasource the only
                                // active datasource. WorkspaceTree_KeyUp relies on this when it
                                // deletes collection items.
                                DatasetImageCollection datasetImage = parentNode.GetData() as DatasetImageCollection;
                                Application.ActiveDatasources = new Datasource[] { datasetImage.Datasource };
                                Application.ActiveDatasets = new Dataset[] { datasetImage };

                                List<CollectionItemInfo> imageCol = new List<CollectionItemInfo>(e.SelectedNodes.Length);
                                CollectionItemInfo[] imageInfos = datasetImage.GetItemInfos();
                                foreach (TreeNode node in e.SelectedNodes)
                                {
                                    WorkspaceTreeNodeBase selNode = (WorkspaceTreeNodeBase)node;
                                    string imageNode = selNode.GetData() as string;
                                    // Names are matched against the collection's item aliases,
                                    // ignoring case under the current culture; the first match is
                                    // copied into a new CollectionItemInfo, and names with no
                                    // match are left out.
                                    if (!string.IsNullOrEmpty(imageNode) && imageInfos != null && imageInfos.Length > 0)
                                    {
                                        for (int j = 0; j < imageInfos.Length; j++)
                                        {
                                            if (string.Equals(imageInfos[j].Alias, imageNode, StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                CollectionItemInfo info = new CollectionItemInfo(imageInfos[j].Name, imageInfos[j].Alias, imageInfos[j].Path, imageInfos[j].Order, imageInfos[j].IsFileType);
                                                imageCol.Add(info);
                                                break;
                                            }
                                        }
                                    }
                                }
                                Application.ActiveObjects = imageCol.ToArray();
                            }
                        }
                        else if ((selectedNode.NodeType & WorkspaceTreeNodeDataType.GridName) != 0)
                        {
                            WorkspaceTreeNodeBase parentNode = selectedNode.Parent as WorkspaceTreeNodeBase;
                            if (parentNode.NodeType == WorkspaceTreeNodeDataType.DatasetGird)
                            {
                                DatasetGridCollection datasetGrids = parentNode.GetData() as DatasetGridCollection;
                                Application.ActiveDatasources = new Datasource[] { datasetGrids.Datasource };
                                Application.ActiveDatasets = new Dataset[] { datasetGrids };

                                // Grid names have no item infos to look up, so each non-empty name
                                // becomes an item whose name and alias are both the node text,
                                // with an empty path, order 0, and not a file type.
                                List<CollectionItemInfo> gridCol = new List<CollectionItemInfo>(e.SelectedNodes.Length);
                                foreach (TreeNode node in e.SelectedNodes)
                                {
                                    WorkspaceTreeNodeBase selNode = (WorkspaceTreeNodeBase)node;
                                    string gridNode = selNode.GetData() as string;
                                    if (!string.IsNullOrEmpty(gridNode))
                                    {
                                        CollectionItemInfo info = new CollectionItemInfo(gridNode, gridNode, string.Empty, 0, false);
                                        gridCol.Add(info);
                                    }
                                }
                                Application.ActiveObjects = gridCol.ToArray();
                            }
                        }
                        else
                        {
                            // Any node kind not handled above clears the active datasets,
                            // datasources and dataset groups.
                            if (Application.ActiveDatasets.Length != 0)
                            {
                                Application.ActiveDatasets = null;
                            }
                            if (Application.ActiveDatasources.Length != 0)
                            {
                                Application.ActiveDatasources = null;
                            }
                            if (Application.ActiveDatasetGroups.Length != 0)
                            {
                                Application.ActiveDatasetGroups = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
        }

        /// <summary>
        /// Hooks BeforeLoaded on the main form. The -= first removes an equal delegate if one is
        /// attached, since delegates for the same method and target compare equal, so repeated
        /// calls leave one subscription. Returns true even when hooking fails.
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                if (mainForm != null)
                {
                    mainForm.BeforeLoaded -= new EventHandler(MainForm_BeforeLoaded);
                    mainForm.BeforeLoaded += new EventHandler(MainForm_BeforeLoaded);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
            return true;
        }

        /// <summary>
        /// Stops the timer before showing the dialog, because ShowDialog runs its own message loop
        /// in which a running timer would keep ticking and open further tip windows.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            ((Timer)sender).Stop();
            ShowLicenseTipForm();
        }

        /// <summary>
        /// 显示授权信息提示窗口
        /// </summary>
        void ShowLicenseTipForm()
        {
            try
            {
                // The license check runs before ExpiredDate is read. The tip appears only when
                // expiry is strictly between 0 and 15 days away: with 10.5 days left TotalDays is
                // 10.5 and the form shows, while 20 days left or a date already passed shows
                // nothing.
                CommonToolkit.ApplicationInfoWrap.ReFullCheckUpLicenses();
                TimeSpan ts = CommonToolkit.ApplicationInfoWrap.ExpiredDate - DateTime.Now;
                if (ts.TotalDays > 0 && ts.TotalDays < 15)
                {
                    _FormLicenseTip form = new _FormLicenseTip(ts);
                    form.TopLevel = true;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
        }

        /// <summary>
        /// Saves recent files, detaches the workspace and main-form handlers, clears the workspace
        /// manager's workspace and disposes the manager, then resets m_registerEvent. Returns true
        /// even if a step throws, after logging the stack trace.
        /// </summary>
        public override bool ExitInstance()
        {
            try
            {
                _RecentFileManager.SaveRecentFile();
                // 借助退出程序前的自动保存，来刷新一次记录。
                if (Application.ActiveApplication.Workspace != null)
                {
                    Application.ActiveApplication.Workspace.Opened -= Workspace_Opened;
                    Application.ActiveApplication.Workspace.Datasources.Created -= Datasources_Created;
                    Application.ActiveApplication.Workspace.Datasources.Opened -= Datasources_Opened;
                    Application.ActiveApplication.Workspace.Datasources.Closed -= Datasources_Closed;
                    Application.ActiveApplication.Workspace.Datasources.AliasModifying -= Datasources_AliasModifying;
                }
                FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                if (mainForm != null)
                {
                    mainForm.BeforeLoaded -= MainForm_BeforeLoaded;
                }
                WorkspaceControlManager manager = UI.CommonToolkit.GetWorkspaceManager();
                if (manager != null)
                {
                    manager.Workspace = null;
                    manager.Dispose();
                }
                m_registerEvent = false;
            }
            catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
            return true;
        }

        /// <summary>
        /// Supplies the plugin's default configuration, read from a resource string.
        /// </summary>
        public override string GetDefaultConfigString()
        {
            return SuperMap.Desktop.Properties.FrameResources.SuperMap_Desktop_Frame;
        }

        /// <summary>
        /// Created on first access and then shared by all instances through the static field below.
        /// </summary>
        internal static BindWindowGroup BindWindowGroup
        {
            get
            {
                if (m_bindGroup == null)
                {
                    m_bindGroup = new BindWindowGroup();
                }
                return m_bindGroup;
            }
        }

        private static BindWindowGroup m_bindGroup;

        /// <summary>
        /// True only when both arrays have the same length and hold the same object at every index,
        /// compared by reference. Order matters, so [a, b] against [b, a] is false, and two empty
        /// arrays count as equal.
        /// </summary>
        public bool IsSameDatasetGroup(DatasetGroup[] srcDatasetGroup, DatasetGroup[] desDatasetGroup)
        {
            bool result = true;
            try
            {
                // A null array makes Length throw; the catch logs it and the method returns true,
                // its initial value, so the selection handler then skips reassigning that active
                // array.
                if (srcDatasetGroup.Length == desDatasetGroup.Length)
                {
                    int count = srcDatasetGroup.Length;
                    for (int i = 0; i < count; i++)
                    {
                        if (!ReferenceEquals(srcDatasetGroup[i], desDatasetGroup[i]))
                        {
                            result = false;
                            break;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
            return result;
        }

        /// <summary>
        /// Same position-by-position reference comparison as IsSameDatasetGroup, applied to
        /// datasets; for example [A, B] against [A, B] is true, and against [A] it is false.
        /// </summary>
        public bool IsSameDataset(Dataset[] srcDataset, Dataset[] desDataset)
        {
            bool result = true;
            try
            {
                if (srcDataset.Length == desDataset.Length)
                {
                    int count = srcDataset.Length;
                    for (int i = 0; i < count; i++)
                    {
                        if (!ReferenceEquals(srcDataset[i], desDataset[i]))
                        {
                            result = false;
                            break;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
            return result;
        }

        /// <summary>
        /// Same comparison for datasources; the selection handler calls it so ActiveDatasources is
        /// reassigned only when the list of datasources changes.
        /// </summary>
        public bool IsSameDatasource(Datasource[] srcDatasource, Datasource[] desDatasource)
        {
            bool result = true;
            try
            {
                if (srcDatasource.Length == desDatasource.Length)
                {
                    int count = srcDatasource.Length;
                    for (int i = 0; i < count; i++)
                    {
                        if (!ReferenceEquals(srcDatasource[i], desDatasource[i]))
                        {
                            result = false;
                            break;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Message);
            }
            return result;
        }
    }
}
