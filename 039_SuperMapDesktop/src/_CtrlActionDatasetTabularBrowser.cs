/*
 * Opens vector datasets in grid (tabular) windows, started in three ways: the Run command, a
 * workspace-tree drag of tabular datasets, and the toolkit's open-recordset event when that event
 * is not marked as relational. Run works on datasets queued through SetActiveDatasetsTabularBrowse
 * or, if none are queued, on the application's active datasets. A static flag means only the first
 * instance built with the two-argument constructor subscribes to the two toolkit events, so that
 * instance handles them for the whole process. Each open wraps one recordset in a new
 * FormSuperTabular, and failures are written to the application output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetTabularBrowser:CtrlAction
    {
        /// <summary>
        /// Shared by all instances, so the toolkit events are subscribed only once per process, no
        /// matter how many action objects are built.
        /// </summary>
        private static bool m_bInited = false;
        /// <summary>
        /// Datasets for the next Run only; SetActiveDatasetsTabularBrowse fills it, and Run empties
        /// it after a successful pass.
        /// </summary>
        List<Dataset> m_activeDatasets = new List<Dataset>();

        public _CtrlActionDatasetTabularBrowser()
        { }

        public _CtrlActionDatasetTabularBrowser(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Without this guard, each new instance would add another handler, and one drag or
            // event would open one window per instance.
            if (!m_bInited)
            {
                m_bInited = true;
                UI.CommonToolkit.OpenRecordsetToTabularEnvent += _Toolkit_OpenRecordsetToTabularEnvent;
                UI.CommonToolkit.WorkspaceTreeDragDataEvent += _Toolkit_WorkspaceTreeDragDataEvent;
            }
        }

        void _Toolkit_WorkspaceTreeDragDataEvent(object sender, UI.CommonToolkit.WorkspaceTreeDragDataEventArgs e)
        {
            try
            {
                // The drag handler is entered for dataset drags (vector, tabular, raster), but only
                // datasets of type Tabular are opened.
                if ((e.WorkspaceTreeDragData.DataType & (SuperMap.UI.WorkspaceTreeNodeDataType.DatasetVector | SuperMap.UI.WorkspaceTreeNodeDataType.DatasetTabular | SuperMap.UI.WorkspaceTreeNodeDataType.DatasetImage | SuperMap.UI.WorkspaceTreeNodeDataType.DatasetGrid)) != 0)
                {
                    List<Dataset> ieSelectedObjects = e.WorkspaceTreeDragData.Data as List<Dataset>;
                    foreach (Dataset dt in ieSelectedObjects)
                    {
                        if (dt.Type == DatasetType.Tabular)
                        {
                            // Each tabular dataset in the dragged selection gets its own window;
                            // vector, image and grid datasets in the same drag are skipped.
                            OpenDatasetVectorFormTabular(dt as DatasetVector);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void _Toolkit_OpenRecordsetToTabularEnvent(object sender, UI.CommonToolkit.OpenRecordsetToTabularEventArgs e)
        {
            try
            {
                // Events with Relation set are left to _CtrlActionLayersControlBindWindow, which
                // opens the table and binds it to the active form.
                if (!e.Relation)
                {
                    OpenRecordsetToTabular(e.SelectedRecordset);
                }
            }
            catch { }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasetTabularBrowser);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasetTabularBrowser);
                // Queued datasets take priority. For example, if two datasets were queued, Run
                // opens those two and ignores the current selection.
                if (m_activeDatasets.Count == 0)
                {
                    m_activeDatasets.AddRange(Application.ActiveDatasets);
                }
                foreach (Dataset dt in m_activeDatasets)
                {
                    // Datasets that are not DatasetVector are skipped without any message.
                    if (dt is DatasetVector)
                    {
                        DatasetVector datasetVector = dt as DatasetVector;
                        OpenDatasetVectorFormTabular(datasetVector);
                    }
                }
                // Clearing makes the next Run fall back to the live selection. If an exception is
                // thrown earlier, this line is not reached and the queue is kept.
                m_activeDatasets.Clear();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasetTabularBrowser);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasetTabularBrowser);
            }
        }

        /// <summary>
        /// 根据Recordset打开表格窗口
        /// </summary>
        /// <param name="recordset"></param>
        public void OpenRecordsetToTabular(Recordset recordset)
        {
            try
            {
                FormSuperTabular formSuperTabular = new FormSuperTabular();
                // With a null recordset the form is still constructed but never shown.
                if (recordset != null)
                {
                    formSuperTabular.SuperTabular.Recordset = recordset;
                    (formSuperTabular.SuperTabular as UI.SuperTabular).Tag = "SQLResult";
                    formSuperTabular.Show();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据矢量数据集打开表格窗口
        /// </summary>
        /// <param name="datasetVector"></param>
        public void OpenDatasetVectorFormTabular(DatasetVector datasetVector)
        {
            try
            {
                QueryParameter queryParameter = new QueryParameter();
                // The query has no attribute filter, so it returns every record, with geometry and
                // a dynamic cursor.
                queryParameter.HasGeometry = true;
                queryParameter.CursorType = CursorType.Dynamic;
                Recordset recordset = datasetVector.Query(queryParameter);
                if (recordset != null)
                {
                    FormSuperTabular formSuperTabular = new FormSuperTabular
                    {
                        SuperTabular =
                        {
                            Recordset = recordset
                        }
                    };
                    formSuperTabular.Show();
                }
                else
                {
                    // A null query result writes the failure message instead of opening an empty
                    // window.
                    Application.ActiveApplication.Output.Output(TabularViewResources.String_OpenDatasetVectorFormTabular_Failed);
                }
            }
            catch { }
        }

        /// <summary>
        /// 添加下次要以表格浏览的数据集
        /// </summary>
        /// <param name="activeDatasets">要浏览的数据集</param>
        public void SetActiveDatasetsTabularBrowse(Dataset[] activeDatasets)
        {
            try
            {
                // Appends to the queue without replacing it, so repeated calls before Run add up.
                // A null array makes AddRange throw, and that exception is swallowed.
                m_activeDatasets.AddRange(activeDatasets);
            }
            catch { }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Dataset[] datasets = Application.ActiveDatasets;
                DatasetVector vectorDataset = null;
                // The loop stops at the first vector dataset. For example, [raster, vector]
                // enables the command and [raster] does not; any exception leaves it disabled.
                foreach (Dataset dt in datasets)
                {
                    if (dt is DatasetVector)
                    {
                        vectorDataset = dt as DatasetVector;
                        break;
                    }
                }

                enable = vectorDataset != null;
            }
            catch { }
            return enable;
        }
    }
}
