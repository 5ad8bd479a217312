/*
 * Compacts a datasource chosen in the workspace tree and reports progress and outcome through the
 * application's output. Run branches on how many tree nodes are selected. With one datasource node
 * selected, it checks for open datasets, offers to close them, and then gives DoCompact to a
 * progress form. With more than one, it opens _FormCompactDatasource as a modal dialog. DoCompact
 * attaches ds_Stepped to the datasource's Stepped event so progress reaches m_progressForm and a
 * cancel on that form stops the work, then detaches it. Enable offers the command only for
 * writable UDB datasources that are active.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据工具：压缩数据源
    /// </summary>
    class _CtrlActionActiveCompactDatasource : CtrlAction
    {
        /// <summary>
        /// Created anew on each single-datasource run and read by ds_Stepped while compaction runs;
        /// ds_Stepped treats a null value as a request to cancel.
        /// </summary>
        FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Set only when several nodes are selected and cleared again by the FormClosed handler.
        /// </summary>
        private _FormCompactDatasource m_formCompactDatasource;

        public _CtrlActionActiveCompactDatasource()
        {
        }

        public _CtrlActionActiveCompactDatasource(Desktop.IBaseItem caller, Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 单次执行
        /// </summary>
        public override void Run()
        {
            try
            {
                // Records that the command was invoked; FunctionStart, FunctionSuccess and
                // FunctionFailed below record how far it got.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CompactDataSource);
                WorkspaceControlManager workControlManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workControlManager != null)
                {
                    // With zero selected nodes neither branch runs and the command does nothing.
                    int selectedCount = workControlManager.WorkspaceTree.SelectedNodes.Length;
                    if (selectedCount == 1)
                    {
                        Datasource ds = null;
                        WorkspaceTreeNodeBase selectedNode = workControlManager.WorkspaceTree.SelectedNodes[0] as WorkspaceTreeNodeBase;
                        // A single selected node that is not a datasource node is ignored without
                        // any message.
                        if (selectedNode != null && selectedNode.NodeType == WorkspaceTreeNodeDataType.WorkspaceDatasource)
                        {
                            ds = selectedNode.GetData() as Datasource;

                            // Compaction may proceed only when no dataset of the datasource is
                            // open; the scan stops at the first open dataset found.
                            bool isPrepared = true;
                            foreach (Dataset dt in ds.Datasets)
                            {
                                if (dt.IsOpen)
                                {
                                    isPrepared = false;
                                    break;
                                }
                            }
                            if (!isPrepared)
                            {
                                string message = string.Format(DataViewResources.String_CompactDatasourceTip, ds.Alias);
                                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                DialogResult result = MessageBox.Show(message, UI.CommonToolkit.GetMessageBoxTitle(), buttons);
                                // Yes closes every open dataset and allows compaction; No leaves
                                // isPrepared false, which leads to the failure branch below.
                                if (result == DialogResult.Yes)
                                {
                                    foreach (Dataset dt in ds.Datasets)
                                    {
                                        if (dt.IsOpen)
                                        {
                                            dt.Close();
                                        }
                                    }
                                    isPrepared = true;
                                }
                            }
                            if (isPrepared)
                            {
                                try
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CompactDataSource);
                                    ((Form)Application.ActiveApplication.MainForm).Cursor = Cursors.WaitCursor;
                                    m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(DataEditorResources.String_FormCompactDatasource_Title, true);
                                    // The bool that DoCompact returns comes back here; false, from
                                    // a failed or thrown compaction, skips the refresh and the
                                    // success message without reporting anything.
                                    bool result = m_progressForm.DoWork(DoCompact);
                                    if (result)
                                    {
                                        // The tree is refreshed for the first active datasource,
                                        // the same one DoCompact compacted.
                                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(Application.ActiveDatasources[0]);
                                        string message = string.Format(DataEditorResources.String_FormCompactDatasource_CompactDatasourceSuccessMessage, ds.Alias);
                                        Application.ActiveApplication.Output.Output(message);
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CompactDataSource);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Exceptions from the progress form or the refresh are
                                    // reported as a failure message followed by the exception
                                    // details.
                                    string message = string.Format(DataEditorResources.String_FormCompactDatasource_CompactDatasourceFailedMessage, ds.Alias);
                                    Application.ActiveApplication.Output.Output(message);
                                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CompactDataSource);
                                }
                            }
                            else
                            {
                                // Reached only when the user declined to close the open datasets,
                                // and recorded as a failed function run.
                                string message = string.Format(DataEditorResources.String_FormCompactDatasource_CompactDatasourceFailedMessage, ds.Alias);
                                Application.ActiveApplication.Output.Output(message);
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CompactDataSource);
                            }
                        }
                    }
                    else if (selectedCount > 1)
                    {
                        // For a multiple selection the batch dialog is shown modally over the main
                        // form with OnlyActiveDarasource set to true.
                        this.m_formCompactDatasource = new _FormCompactDatasource();
                        this.m_formCompactDatasource.OnlyActiveDarasource = true;
                        this.m_formCompactDatasource.FormClosed += new FormClosedEventHandler(m_formCompactDatasource_FormClosed);
                        this.m_formCompactDatasource.ShowDialog(Application.ActiveApplication.MainForm as IWin32Window);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the selection handling is logged under the compact datasource
                // function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CompactDataSource);
            }
            finally
            {
                ((Form)Application.ActiveApplication.MainForm).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the datasource's Stepped event during compaction: it forwards title, message,
        /// percent and remaining time to the progress form and asks the engine to stop when needed.
        /// </summary>
        private void ds_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);

                // Setting e.Cancel when the form is gone or the user pressed cancel is how a
                // cancel reaches the running compaction.
                if (m_progressForm == null || m_progressForm.IsCancel)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, so a failure inside the progress handler never
                // reaches the compaction call.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Compacts the first active datasource and returns its success flag; it returns false when
        /// no datasource is active or the call throws.
        /// </summary>
        private bool DoCompact()
        {
            bool result = false;
            Datasource ds = null;
            try
            {
                if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    ds = Application.ActiveDatasources[0];
                    // Subscribed just before compaction so every progress step goes through
                    // ds_Stepped.
                    ds.Stepped += new SteppedEventHandler(ds_Stepped);
                    //该方法是耗时的同步方法，不适合在UI线程执行。需要在子线程中执行
                    result = Toolkit.CompactDatasource(ds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CompactDataSource);
            }
            finally
            {
                if (ds != null)
                {
                    // Removing a new delegate instance works because C# delegates with the same
                    // target and method compare equal, so the handler does not pile up across
                    // runs.
                    ds.Stepped -= new SteppedEventHandler(ds_Stepped);
                }
            }
            return result;
        }

        /// <summary>
        /// Drops the reference to the closed batch dialog so the next multiple-selection run
        /// creates a fresh one.
        /// </summary>
        private void m_formCompactDatasource_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.m_formCompactDatasource = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当控件内部条件发生改变时<br></br>
        /// 动态确定控件是否可用
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Datasource[] datasources = Application.ActiveDatasources;
                for (int i = 0; i < datasources.Length; i++)
                {
                    // The command is enabled when at least one active datasource is UDB, is not
                    // read-only and has a server other than ":memory:", compared ignoring case;
                    // any exception, including a null array, leaves it disabled.
                    if (datasources[i].EngineType == EngineType.UDB && !datasources[i].IsReadOnly && !datasources[i].ConnectionInfo.Server.Equals(":memory:", StringComparison.OrdinalIgnoreCase))
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            { }
            return enable;
        }
    }
}
