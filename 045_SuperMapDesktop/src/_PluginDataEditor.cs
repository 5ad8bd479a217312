/*
 * Adds dataset copying, row appending and datasource-structure loading to the workspace tree's
 * drag and drop, and hooks dataset-deletion events on every datasource. The constructor only
 * subscribes to the main form's Loaded event, and MainForm_Loaded then attaches the drag handlers
 * and the workspace and datasource events; ExitInstance detaches them again. DragOver chooses the
 * drop effect, and DragDrop uses the same type checks to pick a copy, an append or a structure
 * load. Copying runs through ExecuteCopyDatasetAction, which stores the target, tree and count in
 * fields that DoCopy and datasource_Stepped then share to copy each selected node and report
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据插件类
    /// </summary>
    internal class _PluginDataEditor : Plugin
    {
        /// <summary>
        /// Delegate to MainForm_Loaded, kept in a field so the wrapper built from it has a stable
        /// target.
        /// </summary>
        private EventHandler WeakEventDelegate;
        /// <summary>
        /// Wrapper that is actually attached to MainForm.Loaded; ExitInstance removes this same
        /// instance.
        /// </summary>
        private WeakEventHandler MainFormLoadedEventHandler;
        /// <summary>
        /// Single delegate to Datasets_Deleted, created lazily by whichever datasource handler runs
        /// first and shared by every per-datasource wrapper.
        /// </summary>
        private DatasetDeletedEventHandler WeakDatasetDeletedDelegate;
        #region 复制数据集进度显示

        /// <summary>
        /// Copy state set by ExecuteCopyDatasetAction and read by DoCopy and datasource_Stepped;
        /// the copy target datasource.
        /// </summary>
        private Datasource m_datasource;

        /// <summary>
        /// Tree whose SelectedNodes are the datasets to copy; DoCopy iterates it again, so the
        /// selection is read at copy time.
        /// </summary>
        private WorkspaceTree m_treeView;

        /// <summary>
        /// Number of selected nodes, the denominator of the overall percentage.
        /// </summary>
        private int m_totalCount;

        /// <summary>
        /// One-based index of the dataset being copied, set before each copy so Stepped events can
        /// place the item's progress within the whole batch.
        /// </summary>
        private int m_currentNum;

        /// <summary>
        /// Fallback progress title used when a Stepped event carries no title of its own.
        /// </summary>
        private string m_title;

        /// <summary>
        /// Progress form that runs DoCopy; its IsCancel flag is polled both between datasets and
        /// inside Stepped events.
        /// </summary>
        private FormProgressTotalAsyn<bool> m_progressForm;

        /// <summary>
        /// Last overall percentage computed in datasource_Stepped, reused in the cancel message.
        /// </summary>
        private int m_totalPercent;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pluginInfo"></param>
        public _PluginDataEditor(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // The plugin refuses to load outside the desktop application by throwing
            // LicenseException.
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                throw new LicenseException(typeof(Application));
            }
            // The workspace tree is looked up only after the main form has loaded, so all other
            // wiring is deferred to MainForm_Loaded.
            this.WeakEventDelegate = new EventHandler(MainForm_Loaded);
            if (this.MainFormLoadedEventHandler == null)
            {
                // RemoveDelegateCode tells the wrapper how to detach itself from MainForm.Loaded.
                this.MainFormLoadedEventHandler = new WeakEventHandler(this.WeakEventDelegate)
                {
                    RemoveDelegateCode = (weakEventHandler) =>
                    {
                        Application.ActiveApplication.MainForm.Loaded -= weakEventHandler;
                    }
                };
            }
            Application.ActiveApplication.MainForm.Loaded += (EventHandler)this.MainFormLoadedEventHandler;
        }


        /// <summary>
        /// 插件初始化
        /// </summary>
        /// <remarks> 插件初始化函数，不需要调用其基类 Plugin 的对应函数</remarks>
        /// <returns>初始化是否成功</returns>
        public override bool Initialize()
        {
            // Nothing to prepare here; event wiring happens in the constructor and
            // MainForm_Loaded.
            bool bResult = true;

            return bResult;
        }


        /// <summary>
        /// 插件退出
        /// </summary>
        /// <remarks> 插件退出函数，不需要调用其基类 Plugin 的对应函数</remarks>
        /// <returns>插件退出是否成功</returns>
        public override bool ExitInstance()
        {
            // Removing freshly created delegates works because C# delegate removal matches on
            // target and method; any exception, such as a missing main form or workspace, is
            // swallowed and the method still reports success.
            try
            {
                Application.ActiveApplication.MainForm.Loaded -= (EventHandler)this.MainFormLoadedEventHandler;
                // The same null check as in MainForm_Loaded: drag handlers are only detached when
                // a workspace manager exists.
                WorkspaceControl wt = UI.CommonToolkit.GetWorkspaceManager();
                if (wt != null)
                {
                    wt.WorkspaceTree.DragOver -= new DragEventHandler(this.WorkspaceTree_DragOver);
                    wt.WorkspaceTree.DragDrop -= new DragEventHandler(this.WorkspaceTree_DragDrop);
                }
                Application.ActiveApplication.Workspace.Opened -= new WorkspaceOpenedEventHandler(Workspace_Opened);
                Application.ActiveApplication.Workspace.Datasources.Opened -= new DatasourceOpenedEventHandler(Datasources_Opened);
                Application.ActiveApplication.Workspace.Datasources.Created -= new DatasourceCreatedEventHandler(Datasources_Created);
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// 取得默认配置文件资源名称
        /// </summary>
        /// <returns>默认配置文件资源名称</returns>
        public override string GetDefaultConfigString()
        {
            // Resource name of the plugin's default configuration.
            return DataEditorResources.SuperMap_Desktop_DataEditor;
        }


        /// <summary>
        /// 加载主窗口之后，注册树菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MainForm_Loaded(object sender, EventArgs e)
        {
            // Failures are written to the output window as a stack trace instead of propagating
            // out of the Loaded event.
            try
            {
                WorkspaceControl wt = UI.CommonToolkit.GetWorkspaceManager();
                if (wt != null)
                {
                    // DragOver decides the allowed effect while hovering; DragDrop performs the
                    // action on release.
                    wt.WorkspaceTree.DragOver += new System.Windows.Forms.DragEventHandler(this.WorkspaceTree_DragOver);
                    wt.WorkspaceTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.WorkspaceTree_DragDrop);
                }
                // Three entry points cover datasources present when a workspace opens, opened
                // later, and newly created, so each gets a Deleted subscription.
                Application.ActiveApplication.Workspace.Opened += new WorkspaceOpenedEventHandler(Workspace_Opened);
                Application.ActiveApplication.Workspace.Datasources.Opened += new DatasourceOpenedEventHandler(Datasources_Opened);
                Application.ActiveApplication.Workspace.Datasources.Created += new DatasourceCreatedEventHandler(Datasources_Created);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            // Lazy creation keeps one shared delegate however many datasources are hooked.
            if (WeakDatasetDeletedDelegate == null)
            {
                WeakDatasetDeletedDelegate = new DatasetDeletedEventHandler(Datasets_Deleted);
            }
            Datasets datasets = e.Datasource.Datasets;
            // A new wrapper per datasource; its removal code captures this event's datasource so
            // it unhooks from the same Datasets collection.
            WeakDatasetDeletedEventHandler datasetDeletedEventHandler = new WeakDatasetDeletedEventHandler(WeakDatasetDeletedDelegate)
            {
                RemoveDelegateCode = (WeakEventHandler) =>
                {
                    e.Datasource.Datasets.Deleted -= WeakEventHandler;
                }
            };
            datasets.Deleted += (DatasetDeletedEventHandler)datasetDeletedEventHandler;
        }

        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            // Same steps as Datasources_Created, applied to a datasource that has just been
            // opened.
            if (WeakDatasetDeletedDelegate == null)
            {
                WeakDatasetDeletedDelegate = new DatasetDeletedEventHandler(Datasets_Deleted);
            }
            Datasets datasets = e.Datasource.Datasets;
            // Removal code captures e, so it detaches from the datasource that raised this Opened
            // event.
            WeakDatasetDeletedEventHandler datasetDeletedEventHandler = new WeakDatasetDeletedEventHandler(WeakDatasetDeletedDelegate)
            {
                RemoveDelegateCode = (WeakEventHandler) =>
                {
                    e.Datasource.Datasets.Deleted -= WeakEventHandler;
                }
            };
            datasets.Deleted += (DatasetDeletedEventHandler)datasetDeletedEventHandler;
        }

        /// <summary>
        /// Target of the shared deletion delegate attached to every hooked Datasets collection.
        /// </summary>
        private void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {
        }

        void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            try
            {
                // Hooks each datasource of the newly opened workspace in turn; an exception stops
                // the loop and is only logged, so later datasources stay unhooked.
                foreach (Datasource datasource in e.Workspace.Datasources)
                {
                    if (WeakDatasetDeletedDelegate == null)
                    {
                        WeakDatasetDeletedDelegate = new DatasetDeletedEventHandler(Datasets_Deleted);
                    }
                    Datasets datasets = datasource.Datasets;
                    // The foreach variable is scoped per iteration, so each removal lambda
                    // captures its own datasource.
                    WeakDatasetDeletedEventHandler datasetDeletedEventHandler = new WeakDatasetDeletedEventHandler(WeakDatasetDeletedDelegate)
                    {
                        RemoveDelegateCode = (WeakEventHandler) =>
                        {
                            datasource.Datasets.Deleted -= WeakEventHandler;
                        }
                    };
                    datasets.Deleted += (DatasetDeletedEventHandler)datasetDeletedEventHandler;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 拖拽事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceTree_DragDrop(object sender, DragEventArgs e)
        {
            // The payload is null when the drop did not come from a workspace tree drag, which
            // skips both branches below.
            WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;

            WorkspaceTree treeNode = sender as WorkspaceTree;
            // DragEventArgs gives screen coordinates, so they are converted to tree-client
            // coordinates before hit testing.
            Point targetPoint = treeNode.PointToClient(new Point(e.X, e.Y));


            WorkspaceTreeNodeBase nodeDragTo = treeNode.GetNodeAt(targetPoint) as WorkspaceTreeNodeBase;
            // Entered when any dragged item carries a Dataset, DatasetImage or DatasetVector flag
            // and the drop lands on a node.
            if (nodeDragTo != null && dragData != null && (dragData.DataType & (WorkspaceTreeNodeDataType.Dataset | WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetVector)) != 0 && nodeDragTo != null)//追加行
            {
                // Dropping datasets on a datasource node means copying them into that datasource.
                if (nodeDragTo.NodeType == WorkspaceTreeNodeDataType.Datasource)
                {
                    Datasource data = nodeDragTo.GetData() as Datasource;
                    // Read-only targets are not copied into; the user only gets an information
                    // message naming the datasource alias.
                    if (!data.IsReadOnly)
                    {
                        this.ExecuteCopyDatasetAction(data, treeNode);
                    }
                    else
                    {
                        string message = string.Format(DataEditorResources.String_PluginDataEditor_MessageCopyDatasetOne, data.Alias);
                        Application.ActiveApplication.Output.Output(message, InfoType.Information);
                    }
                }
                else if (CanAppend(dragData, nodeDragTo))
                {
                    _FormDatasetAppendRow fDatasetAppendRow = new _FormDatasetAppendRow();
                    DatasetVector datasetVector = (nodeDragTo as WorkspaceTreeNodeDatasetVector).DatasetVector;
                    fDatasetAppendRow.TargetDataset = datasetVector;
                    // The dialog gets the dragged datasets as sources and the drop target as the
                    // dataset receiving their rows.
                    fDatasetAppendRow.SourceDatasets = dragData.Data as List<Dataset>;
                    fDatasetAppendRow.ShowDialog();
                }
            }
            //数据库导入库结构
            if (dragData != null && dragData.DataType == WorkspaceTreeNodeDataType.Datasource && nodeDragTo != null && nodeDragTo.NodeType == WorkspaceTreeNodeDataType.Datasource)
            {
                List<Datasource> sourceDatasources = dragData.Data as List<Datasource>;
                // Only the first dragged datasource is used as the source.
                Datasource sourceDatasource = sourceDatasources[0];
                Datasource data = nodeDragTo.GetData() as Datasource;
                if (sourceDatasource != null && data != null)
                {
                    _FormLoadDatasourceStruct _frmLoadDatasourceStruct = new _FormLoadDatasourceStruct(sourceDatasource, data);
                    _frmLoadDatasourceStruct.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 进行数据集复制
        /// </summary>
        /// <param name="datasource">目标数据源</param>
        /// <param name="treeView">工作空间树</param>
        private void ExecuteCopyDatasetAction(Datasource datasource, WorkspaceTree treeView)
        {
            // The count comes from the tree's current selection, which DoCopy will iterate, not
            // from the drag payload.
            this.m_totalCount = treeView.SelectedNodes.Length;
            this.m_datasource = datasource;
            this.m_treeView = treeView;
            try
            {
                //用户统计
                foreach (TreeNode node in this.m_treeView.SelectedNodes)
                {
                    WorkspaceTreeNodeBase workspaceTreeNodeBase = (WorkspaceTreeNodeBase)node;
                    Dataset dataSet = workspaceTreeNodeBase.GetData() as Dataset;
                    FunctionID funID = this.GetFunID(dataSet.Type);
                    Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                }
                string message = string.Empty;
                message = string.Format(DataEditorResources.String_CopyDatasetToInfo, datasource.Alias);
                // Nothing is copied unless the user confirms with OK.
                if (MessageBox.Show(message, DataEditorResources.String_CopyDataset,
               MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // The progress form runs DoCopy; its bool return reports whether every dataset
                    // copied and none was cancelled.
                    this.m_progressForm = UI.CommonToolkit.CreateProgressFormTotal<bool>(ControlsResources.String_Import, true);
                    this.m_progressForm.DoWork(DoCopy);
                    // The tree under the target datasource is refreshed once after DoWork returns,
                    // whatever the outcome.
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_datasource);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps a dataset type to its copy statistics ID; any type not listed, for example a type
        /// with no copy entry, falls through to ID 0.
        /// </summary>
        private FunctionID GetFunID(DatasetType type)
        {
            FunctionID funId = 0;
            switch (type)
            {
                case DatasetType.Tabular:
                    {
                        funId = FunctionID.CopyDatasetTabular;
                        break;
                    }
                case DatasetType.Line:
                    {
                        funId = FunctionID.CopyDatasetLine;
                        break;
                    }
                case DatasetType.Region:
                    {
                        funId = FunctionID.CopyDatasetRegion;
                        break;
                    }
                case DatasetType.Point:
                    {
                        funId = FunctionID.CopyDatasetPoint;
                        break;
                    }
                case DatasetType.Text:
                    {
                        funId = FunctionID.CopyDatasetText;
                        break;
                    }
                case DatasetType.ParametricLine:
                    {
                        funId = FunctionID.CopyDatasetParametricLine;
                        break;
                    }
                case DatasetType.ParametricRegion:
                    {
                        funId = FunctionID.CopyDatasetParametricRegion;
                        break;
                    }
                case DatasetType.LineM:
                    {
                        funId = FunctionID.CopyDatasetLineM;
                        break;
                    }
                case DatasetType.Image:
                    {
                        funId = FunctionID.CopyDatasetImage;
                        break;
                    }
                case DatasetType.Grid:
                    {
                        funId = FunctionID.CopyDatasetGrid;
                        break;
                    }
                case DatasetType.CAD:
                    {
                        funId = FunctionID.CopyDatasetCAD;
                        break;
                    }
                case DatasetType.Network:
                    {
                        funId = FunctionID.CopyDatasetNetwork;
                        break;
                    }
                case DatasetType.Point3D:
                    {
                        funId = FunctionID.CopyDatasetPoint3D;
                        break;
                    }
                case DatasetType.Line3D:
                    {
                        funId = FunctionID.CopyDatasetLine3D;
                        break;
                    }
                case DatasetType.Region3D:
                    {
                        funId = FunctionID.CopyDatasetRegion3D;
                        break;
                    }
                case DatasetType.ImageCollection:
                    {
                        funId = FunctionID.CopyDatasetImageCollection;
                        break;
                    }
                default:
                    break;
            }
            return funId;
        }
        /// <summary>
        /// 批量复制数据集,提供进度条
        /// </summary>
        private bool DoCopy()
        {
            // Starts true and becomes false on any failed copy or cancellation, while the loop
            // carries on for failures and stops for cancellation.
            bool result = true;
            FunctionID funId = 0;
            try
            {
                int currentCopyNum = 0;
                // Stepped is attached once for the whole batch and removed in finally, so progress
                // events from CopyDataset reach datasource_Stepped only during this run.
                this.m_datasource.Stepped += new SteppedEventHandler(datasource_Stepped);
                foreach (TreeNode node in this.m_treeView.SelectedNodes)
                {
                    WorkspaceTreeNodeBase workspaceTreeNodeBase = (WorkspaceTreeNodeBase)node;
                    // Cancellation is checked before each dataset, so a cancel takes effect
                    // between copies as well as inside one.
                    if (this.m_progressForm.IsCancel)
                    {
                        result = false;
                        break;
                    }
                    //当前的copy数
                    currentCopyNum++;
                    // Updated before copying so that Stepped events raised during this copy use
                    // the right item index.
                    this.m_currentNum = currentCopyNum;
                    Dataset dataSet = workspaceTreeNodeBase.GetData() as Dataset;
                    funId = GetFunID(dataSet.Type);
                    // Asks the target for a free name based on the source name, so a clash with an
                    // existing dataset does not stop the copy.
                    string name = this.m_datasource.Datasets.GetAvailableDatasetName(dataSet.Name);
                    Dataset datasetCopy = null;
                    try
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(funId);
                        this.m_title = string.Format(DataEditorResources.String_CopyDataseting, name);
                        // The copy keeps the source's encoding; a null result marks failure and is
                        // counted as FunctionFailed.
                        datasetCopy = this.m_datasource.CopyDataset(dataSet, name, dataSet.EncodeType);
                        if (datasetCopy == null)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(funId);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(funId);
                        }
                    }
                    catch (Exception copyEx)
                    {
                        // An exception during one copy is logged and datasetCopy stays null, so it
                        // is reported as a failure below and the loop continues.
                        Application.ActiveApplication.Output.Output(copyEx, InfoType.Exception, funId);
                    }
                    string informationStr = string.Empty;
                    // Cancellation takes priority over the copy result when choosing the message,
                    // and the cancel message includes the last overall percentage.
                    if (!this.m_progressForm.IsCancel)
                    {
                        if (datasetCopy != null)
                        {
                            //{0}拷贝到{1}数据成功!
                            string successInfo = DataEditorResources.String_CopyDataset_Success;
                            informationStr = string.Format(successInfo, dataSet.Name, this.m_datasource.Alias);
                        }
                        else
                        {
                            result = false;
                            //数据集{0}拷贝到数据源{1}失败！
                            string failedInfo = DataEditorResources.String_CopyDataset_Failed;
                            informationStr = string.Format(failedInfo, dataSet.Name, this.m_datasource.Alias);
                        }
                    }
                    else
                    {
                        result = false;
                        informationStr = string.Format(DataEditorResources.String_CopyDataset_Cancel, dataSet.Name, this.m_totalPercent.ToString());
                    }
                    Application.ActiveApplication.Output.Output(informationStr, InfoType.Information);
                }
            }
            catch (System.Exception ex)
            {
                // An exception outside the per-dataset try ends the batch; result keeps whatever
                // value it had reached.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funId);
            }
            finally
            {
                this.m_datasource.Stepped -= new SteppedEventHandler(datasource_Stepped);
            }
            return result;
        }
        /// <summary>
        /// 分步处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void datasource_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    string title = string.Empty;
                    // An empty or null event title falls back to the "copying name" title set in
                    // DoCopy.
                    if ((e.Title == null) || (e.Title == string.Empty))
                    {
                        title = this.m_title;
                    }
                    else
                    {
                        title = e.Title;
                    }
                    // Overall percent = (finished items + this item's fraction) / total × 100;
                    // with item 2 of 4 at 50%, ((1 + 0.5) / 4) × 100 = 37.5, which Convert.ToInt32
                    // rounds to the even 38; item 4 of 4 at 100% gives 100.
                    this.m_totalPercent = Convert.ToInt32((((this.m_currentNum - 1) + ((double)e.Percent) / 100) / this.m_totalCount) * 100);
                    this.m_progressForm.UpdateProgress(title, e.Message, e.Percent, string.Format(DataEditorResources.String_CopyDatasetNum, this.m_currentNum, this.m_totalCount), this.m_totalPercent, e.RemainTime);
                }
                // Setting e.Cancel asks the running copy to stop, which happens when there is no
                // progress form or the user pressed cancel.
                if ((this.m_progressForm == null) || (this.m_progressForm.IsCancel))
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void WorkspaceTree_DragOver(object sender, DragEventArgs e)
        {
            // Without a workspace-tree payload the effect is left untouched.
            WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
            if (dragData != null)
            {
                TreeView treeNode = sender as TreeView;
                // The cursor position is used here in place of the event's X and Y; both are
                // screen coordinates converted to client space.
                Point targetPoint = treeNode.PointToClient(Cursor.Position);

                WorkspaceTreeNodeBase nodeDragTo = treeNode.GetNodeAt(targetPoint) as WorkspaceTreeNodeBase;
                // Only drags carrying a dataset flag onto an existing node are judged here; other
                // cases leave the effect unchanged.
                if ((dragData.DataType & (WorkspaceTreeNodeDataType.Dataset | WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetVector)) != 0 && nodeDragTo != null)
                {
                    if (nodeDragTo.NodeType == WorkspaceTreeNodeDataType.Datasource)
                    {
                        // Any datasource node accepts datasets here; read-only targets are only
                        // rejected later on drop.
                        e.Effect = DragDropEffects.Move;
                        return;
                    }

                    if (CanAppend(dragData, nodeDragTo))
                    {
                        e.Effect = DragDropEffects.Move;
                        // A node that can take appended rows gets a colored background as a hover
                        // cue.
                        nodeDragTo.BackColor = Color.FromArgb(255, 173, 216, 230);
                        return;
                    }
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// 数据是否可追加（可复制）
        /// </summary>
        /// <param name="dragData"></param>
        /// <param name="nodeDragTo"></param>
        /// <returns></returns>
        private bool CanAppend(WorkspaceTreeDragData dragData, WorkspaceTreeNodeBase nodeDragTo)
        {
            bool canAppend = false;
            // Both the dragged data and the target node must carry a Dataset or DatasetVector
            // flag; image-only drags are never appendable.
            if ((dragData.DataType & (WorkspaceTreeNodeDataType.Dataset | WorkspaceTreeNodeDataType.DatasetVector)) != 0 && (nodeDragTo.NodeType & (WorkspaceTreeNodeDataType.Dataset | WorkspaceTreeNodeDataType.DatasetVector)) != 0)
            {
                List<Dataset> datasetsDrag = dragData.Data as List<Dataset>;
                var datasetVector = (nodeDragTo as WorkspaceTreeNodeDatasetVector).DatasetVector;
                // Appending into a dataset that is itself being dragged is refused, as is any drag
                // containing a non-vector type.
                if (!datasetsDrag.Contains(datasetVector) && datasetVector != null && OnlyVector(datasetsDrag))
                {
                    // A CAD target accepts any vector types except tabular ones; dragging Region
                    // and Point onto CAD is allowed, dragging a Tabular is not.
                    if (datasetVector.Type == DatasetType.CAD)
                    {
                        canAppend = true;
                        foreach (var datasetDrag in datasetsDrag)
                        {
                            if (datasetDrag.Type == DatasetType.Tabular)
                            {
                                canAppend = false;
                                break;
                            }
                        }
                    }
                    else if (datasetVector.Type == DatasetType.Tabular)
                    {
                        canAppend = true;
                    }
                    else
                    {
                        // Any other target needs every dragged dataset to share its type; Point
                        // and Line dragged onto a Point target fail on the Line.
                        canAppend = true;
                        foreach (var datasetDrag in datasetsDrag)
                        {
                            if (datasetDrag.Type != datasetVector.Type)
                            {
                                canAppend = false;
                                break;
                            }
                        }
                    }
                }
            }
            return canAppend;
        }

        /// <summary>
        /// True only when each dataset is Point, Line, Region, Text, CAD, Tabular, Point3D, Line3D
        /// or Region3D; an empty list also gives true.
        /// </summary>
        private bool OnlyVector(List<Dataset> datasets)
        {
            bool onlyVector = true;
            foreach (Dataset dataset in datasets)
            {
                if (dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Line
                    && dataset.Type != DatasetType.Region && dataset.Type != DatasetType.Text
                    && dataset.Type != DatasetType.CAD && dataset.Type != DatasetType.Tabular
                    && dataset.Type != DatasetType.Point3D
                    && dataset.Type != DatasetType.Line3D && dataset.Type != DatasetType.Region3D)

                {
                    onlyVector = false;
                    break;
                }
            }
            return onlyVector;
        }
    }
}
