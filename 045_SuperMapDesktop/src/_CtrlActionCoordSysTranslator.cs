/*
 * Reprojects the selected datasets, or every dataset of the selected writable datasources, into a
 * coordinate system chosen in a parameter dialog. Run shows that dialog. Its OK event stores the
 * target system, transformation parameters and method in fields, then opens a cancelable progress
 * form whose work callback is DoConvertCoordSys. That callback picks the datasets and hands them
 * to ConvertDatasetsCoordSys, which converts vector datasets in place and writes other kinds to
 * new datasets, attaching dataset_Stepped to each dataset only while it is converted. The counters
 * m_currentNum and m_totalCount are shared between the conversion loop and the progress handler,
 * and the grids produced are collected so the OK handler can compute their extremes after the
 * progress form closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 坐标系转换类
    /// </summary>
    internal class _CtrlActionCoordSysTranslator : CtrlAction
    {
        /// <summary>
        /// Target coordinate system, read from the dialog when OK is pressed and used for every
        /// dataset in the run.
        /// </summary>
        private PrjCoordSys m_prjCoordSys;
        private CoordSysTransParameter m_coordSysTransParameter;
        private CoordSysTransMethod m_CoordSysTransMethod;
        /// <summary>
        /// Grid datasets produced by the current run. The list is cleared at the start of each run
        /// and processed after the progress form closes.
        /// </summary>
        private List<Dataset> m_resultGridDatasets;
        /// <summary>
        /// Kept so the single-dataset path can read the target datasource and dataset name chosen
        /// in the dialog.
        /// </summary>
        private _FormCoordSysTransParameterSet m_formTransParameter;

        /// <summary>
        /// Number of datasets in the current batch and the 1-based index of the one being
        /// converted; both feed the overall percentage in dataset_Stepped.
        /// </summary>
        private int m_totalCount;
        private int m_currentNum;
        private string m_title;

        /// <summary>
        /// 投影转换进度条
        /// </summary>
        private MyFormProgressTotal m_formProgressBar;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionCoordSysTranslator()
        {
            m_resultGridDatasets = new List<Dataset>();
            m_prjCoordSys = null;
            m_coordSysTransParameter = null;
        }

        /// <summary>
        /// Progress callback of the dataset being converted. When the user has canceled the
        /// progress form, it sets e.Cancel to stop the operation instead of updating. The overall
        /// percentage counts each dataset as 100 units: for dataset 2 of 4 at 50%, ((2-1)*100+50)/4
        /// = 37 by integer division. Exceptions are swallowed so that a failed update does not
        /// interrupt the conversion.
        /// </summary>
        private void dataset_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (!m_formProgressBar.IsCancel)
                {
                    string info = string.Empty;
                    // A null or empty step title falls back to the generic transform caption.
                    if (e.Title == null || e.Title == string.Empty)
                    {
                        info = DataEditorResources.String_PrjTransformText;
                    }
                    else
                    {
                        info = e.Title;
                    }

                    string description = string.Format(DataEditorResources.String_CurrentTransformingDataset, m_currentNum, m_totalCount);
                    int totalPercent = ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount;
                    string timeInfo = DataEditorResources.String_DatasetTransformTimeMessage;
                    m_formProgressBar.UpdateProgress(info, e.Message, e.Percent, description, totalPercent, timeInfo, e.RemainTime);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 关闭进度条
        /// </summary>
        private void CloseProgressBar()
        {
            // Closes, disposes and drops the progress form only when one is held, but always
            // forces a garbage collection.
            if (m_formProgressBar != null)
            {
                m_formProgressBar.Close();
                m_formProgressBar.Dispose();
                m_formProgressBar = null;
            }
            GC.Collect();
        }

        /// <summary>
        /// 显示坐标系转换相关的对话框
        /// </summary>
        public override void Run()
        {
            // A new dialog and a fresh parameter object are built on every run. The conversion
            // starts only from the dialog's OK event, not when ShowDialog returns, and exceptions
            // are swallowed.
            try
            {
                m_formTransParameter = new _FormCoordSysTransParameterSet();
                m_formTransParameter.EventDialogOK += new EventHandler(formTransParameter_EventDialogOK);

                // The selection is only shown to the dialog; DoConvertCoordSys reads the active
                // selection again when the work runs.
                Dataset[] datasets = Application.ActiveDatasets;
                m_formTransParameter.TransDatasets = datasets;

                m_coordSysTransParameter = new CoordSysTransParameter();
                m_formTransParameter.PrjCoordSysTransParameter = m_coordSysTransParameter;
                m_formTransParameter.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断是否可以进行数据集投影变换
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="desPrjCoordSys"></param>
        /// <returns></returns>
        private bool CanTranslator(Dataset dataset, PrjCoordSys desPrjCoordSys)
        {
            // Returns true only when the dataset's system differs from the target by == and is not
            // of type NonEarth. Each refusal is written to the output as name@alias - reason. Any
            // exception is swallowed and leaves the result false.
            bool bCanTranslate = false;
            try
            {
                string error = string.Empty;
                if (dataset.PrjCoordSys == desPrjCoordSys)
                {
                    error = DataEditorResources.String_PrjSame_UnTrans;
                    error = string.Format("{0}@{1} - {2}", dataset.Name, dataset.Datasource.Alias, error);
                    Application.ActiveApplication.Output.Output(error, InfoType.Normal);
                }
                else if (dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    error = DataEditorResources.String_NoEarthPrj_UnTrans;
                    error = string.Format("{0}@{1} - {2}", dataset.Name, dataset.Datasource.Alias, error);
                    Application.ActiveApplication.Output.Output(error, InfoType.Normal);
                }
                else
                {
                    bCanTranslate = true;
                }
            }
            catch
            {
            }
            return bCanTranslate;
        }

        /// <summary>
        /// OK按钮事件处理程序
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">触发事件类</param>
        private void formTransParameter_EventDialogOK(object sender, EventArgs e)
        {
            try
            {
                // The handler acts only when it is raised by the parameter dialog; other senders
                // are ignored.
                _FormCoordSysTransParameterSet formTransSet = sender as _FormCoordSysTransParameterSet;
                if (formTransSet != null)
                {
                    m_coordSysTransParameter = formTransSet.PrjCoordSysTransParameter;
                    m_CoordSysTransMethod = formTransSet.PrjTransMethod;
                    m_prjCoordSys = formTransSet.PrjCoordSysObj;

                    m_formProgressBar = new MyFormProgressTotal();
                    m_formProgressBar.CancelButtonVisible = true;
                    m_formProgressBar.Text = DataEditorResources.String_PrjTransformText;
                    m_formProgressBar.TopMost = false;

                    // Clearing here keeps grids from an earlier run from being processed again
                    // below.
                    m_resultGridDatasets.Clear();

                    // ShowDialog blocks until the work callback ends or the form closes, so the
                    // grid list is complete when the check below runs.
                    m_formProgressBar.DoWork = new MyFormProgressTotal.DoWorkDelegate(DoConvertCoordSys);
                    m_formProgressBar.ShowDialog();

                    // This runs only when datasets, not just datasources, are selected and at
                    // least one grid was produced. It refreshes the workspace tree for the first
                    // selected dataset's datasource and computes the extremes of each result grid.
                    if (Application.ActiveDatasets.Length > 0 && m_resultGridDatasets.Count != 0)
                    {
                        Datasource desDatasource = Application.ActiveDatasets[0].Datasource;
                        formTransSet.RefreshWorkspaceTree(desDatasource);

                        foreach (var item in m_resultGridDatasets)
                        {
                            if (item.Type == DatasetType.Grid)
                            {
                                (item as DatasetGrid).CalculateExtremum();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 执行坐标系投影转换
        /// </summary>
        /// <returns></returns>
        private bool DoConvertCoordSys()
        {
            // Selected datasets take priority over selected datasources. With neither selected,
            // nothing is converted and true is returned. A caught exception is reported as its
            // stack trace and leaves the result true.
            bool bResult = true;
            try
            {
                if (Application.ActiveDatasets.Length > 0)
                {
                    bResult = ConvertDatasetsCoordSys(Application.ActiveDatasets);
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    Dataset[] datasets = ConvertActiveDatasourcesToDatasets();
                    bResult = ConvertDatasetsCoordSys(datasets);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bResult;
        }

        /// <summary>
        /// 返回转换结果
        /// </summary>
        /// <param name="bConvert"></param>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private string OutputConvertResult(bool bConvert, Dataset dataset)
        {
            // Both messages take the source name and alias. Any formatting exception yields an
            // empty string, which the caller then skips.
            string info = string.Empty;
            try
            {
                if (bConvert)
                {
                    info = DataEditorResources.String_CoordSysTrans_VectorSuccess;
                    info = string.Format(info, dataset.Name, dataset.Datasource.Alias);
                }
                else
                {
                    info = DataEditorResources.String_CoordSysTrans_Failed;
                    info = string.Format(info, dataset.Name, dataset.Datasource.Alias);
                }
            }
            catch
            {
            }
            return info;
        }

        /// <summary>
        /// 返回转换结果
        /// </summary>
        /// <param name="bConvert"></param>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private string OutputConvertResult(bool bConvert, Dataset dataset, Dataset targetDataset)
        {
            // On success the raster message names both the source and the new target dataset; on
            // failure it names only the source, so a null target is not read.
            string info = string.Empty;
            try
            {
                if (bConvert)
                {
                    info = DataEditorResources.String_CoordSysTrans_RasterSuccess;
                    info = string.Format(info, dataset.Name, dataset.Datasource.Alias, targetDataset.Name, targetDataset.Datasource.Alias);
                }
                else
                {
                    info = DataEditorResources.String_CoordSysTrans_Failed;
                    info = string.Format(info, dataset.Name, dataset.Datasource.Alias);
                }
            }
            catch
            {
            }
            return info;
        }

        /// <summary>
        /// 将数据源管理器中的数据源转换为数据集
        /// </summary>
        /// <returns>数据集数组</returns>
        private Dataset[] ConvertActiveDatasourcesToDatasets()
        {
            // Read-only datasources are skipped with a message. Every dataset of each writable
            // datasource is added in order, so the result is empty when all of them are read-only.
            List<Dataset> datasets = new List<Dataset>();

            if (Application.ActiveDatasources.Length > 0)
            {
                for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                {
                    Datasource datasource = Application.ActiveDatasources[i];

                    if (datasource.IsReadOnly)
                    {
                        string info = string.Format(DataEditorResources.String_CtrlActionCoordSysTranslator_ReadOnlyDatasourceError, datasource.Alias);
                        Application.ActiveApplication.Output.Output(info, InfoType.Normal);
                    }
                    else
                    {
                        for (int j = 0; j < datasource.Datasets.Count; j++)
                        {
                            datasets.Add(datasource.Datasets[j]);
                        }
                    }
                }
            }

            return datasets.ToArray();
        }

        /// <summary>
        /// 转换坐标系
        /// </summary>
        /// <param name="datasets"></param>
        /// <returns></returns>
        private bool ConvertDatasetsCoordSys(Dataset[] datasets)
        {
            // Returns false when a dataset is read-only, when Convert returns false or null, or
            // when the user cancels. Datasets refused by CanTranslator do not change the result.
            bool bResult = true;
            try
            {
                bool bConvert = false;
                string info = string.Empty;
                m_totalCount = datasets.Length;

                // With anything other than exactly one selected dataset, including the datasource
                // path where none is selected, raster results go into the source's own datasource
                // under a free name derived from the source name. Only a single selected dataset
                // uses the target datasource and name from the dialog.
                if (Application.ActiveDatasets.Length != 1)
                {
                    for (int i = 0; i < datasets.Length; i++)
                    {
                        // 操作者关闭窗口
                        if (m_formProgressBar != null && m_formProgressBar.IsCancel)
                        {
                            bResult = false;
                            break;
                        }

                        // Set before conversion starts so that dataset_Stepped computes the
                        // overall percentage for this dataset.
                        m_currentNum = i + 1;
                        bConvert = false;

                        Dataset sourceDataset = datasets[i];
                        // The progress handler is attached only for this dataset's conversion and
                        // detached at the end of the iteration.
                        sourceDataset.Stepped += new SteppedEventHandler(dataset_Stepped);
                        if (sourceDataset.IsReadOnly)
                        {
                            bResult = false;
                            info = string.Format(DataEditorResources.String_CtrlActionCoordSysTranslator_ReadOnlyDatasetError, sourceDataset.Name + "@" + sourceDataset.Datasource.Alias);
                        }
                        else
                        {
                            // 只进行满足条件投影转换
                            if (CanTranslator(sourceDataset, m_prjCoordSys))
                            {
                                if (sourceDataset is DatasetVector)
                                {
                                    info = string.Format(DataEditorResources.String_BeginTrans_Dataset, datasets[i].Name);
                                    m_title = info;
                                    try
                                    {
                                        // Vector datasets are reprojected in place. An exception
                                        // from Convert is swallowed and leaves bConvert false, so
                                        // the failure message is output.
                                        bConvert = CoordSysTranslator.Convert(sourceDataset, m_prjCoordSys, m_coordSysTransParameter, m_CoordSysTransMethod);

                                        if (!bConvert)
                                        {
                                            bResult = false;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    info = OutputConvertResult(bConvert, sourceDataset);
                                }
                                else
                                {
                                    // Non-vector datasets produce a new dataset, and only grid
                                    // results are kept for extreme-value computation.
                                    string targetDatasetName = sourceDataset.Datasource.Datasets.GetAvailableDatasetName(sourceDataset.Name);
                                    Dataset resultDataset = CoordSysTranslator.Convert(sourceDataset, m_prjCoordSys, sourceDataset.Datasource,
                                        targetDatasetName, m_coordSysTransParameter, m_CoordSysTransMethod);
                                    if (resultDataset != null)
                                    {
                                        if (resultDataset.Type == DatasetType.Grid)
                                        {
                                            m_resultGridDatasets.Add(resultDataset);
                                        }
                                        bConvert = true;
                                    }
                                    else
                                    {
                                        bResult = false;
                                    }
                                    info = OutputConvertResult(bConvert, sourceDataset, resultDataset);
                                }
                            }
                        }

                        if (info.Length > 0)
                        {
                            Application.ActiveApplication.Output.Output(info, InfoType.Normal);
                        }

                        // A new delegate for the same target and method removes the handler added
                        // above.
                        sourceDataset.Stepped -= new SteppedEventHandler(dataset_Stepped);
                    }
                }
                else
                {
                    // With a single selected dataset, cancellation is checked once, before the
                    // conversion.
                    if (m_formProgressBar != null && m_formProgressBar.IsCancel)
                    {
                        bResult = false;
                    }
                    else
                    {
                        Dataset sourceDataset = datasets[0];
                        sourceDataset.Stepped += new SteppedEventHandler(dataset_Stepped);

                        if (sourceDataset.IsReadOnly)
                        {
                            bResult = false;
                            info = string.Format(DataEditorResources.String_CtrlActionCoordSysTranslator_ReadOnlyDatasetError, sourceDataset.Name + "@" + sourceDataset.Datasource.Alias);
                        }
                        else
                        {
                            if (CanTranslator(sourceDataset, m_prjCoordSys))
                            {
                                if (sourceDataset is DatasetVector)
                                {
                                    info = string.Format(DataEditorResources.String_BeginTrans_Dataset, sourceDataset.Name);
                                    m_title = info;
                                    try
                                    {
                                        bConvert = CoordSysTranslator.Convert(sourceDataset, m_prjCoordSys, m_coordSysTransParameter, m_CoordSysTransMethod);
                                        if (!bConvert)
                                        {
                                            bResult = false;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    info = OutputConvertResult(bConvert, sourceDataset);
                                }
                                else
                                {
                                    // The target datasource and dataset name come from the
                                    // parameter dialog instead of the source's own datasource.
                                    Dataset resultDataset = CoordSysTranslator.Convert(sourceDataset, m_prjCoordSys, m_formTransParameter.TargetDatasource,
                                        m_formTransParameter.TargetDatasetName, m_coordSysTransParameter, m_CoordSysTransMethod);
                                    if (resultDataset != null)
                                    {
                                        if (resultDataset.Type == DatasetType.Grid)
                                        {
                                            m_resultGridDatasets.Add(resultDataset);
                                        }
                                        bConvert = true;
                                        bResult = true;
                                    }
                                    else
                                    {
                                        bResult = false;
                                    }
                                    info = OutputConvertResult(bConvert, sourceDataset, resultDataset);
                                }
                            }
                        }
                        if (info.Length > 0)
                        {
                            Application.ActiveApplication.Output.Output(info, InfoType.Normal);
                        }

                        sourceDataset.Stepped -= new SteppedEventHandler(dataset_Stepped);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bResult;
        }

        /// <summary>
        /// 判断控件的是否可用
        /// </summary>
        /// <returns>可用返回 true，否则返回 false</returns>
        public override bool Enable()
        {
            // The command is enabled when any selected dataset is writable. Only when no dataset
            // is selected are the selected datasources checked the same way. Exceptions leave it
            // disabled.
            bool bEnable = false;
            try
            {
                if (Application.ActiveDatasets.Length > 0)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset != null && !dataset.IsReadOnly)
                        {
                            bEnable = true;
                            break;
                        }
                    }
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    foreach (Datasource source in Application.ActiveDatasources)
                    {
                        if (source != null && !source.IsReadOnly)
                        {
                            bEnable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return bEnable;
        }
    }
}
