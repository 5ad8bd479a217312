/*
 * Builds pyramids for the datasets selected in the workspace and reports progress in a cancellable
 * dialog. Run collects the active datasets, closing the ones it may use and asking before closing
 * one that a layer shows, then hands DoBuildPyramid to the progress form. DoBuildPyramid walks
 * that list by dataset type and subscribes datasetImage_Stepped to each build, so the dialog shows
 * a per-dataset and an overall percentage; each outcome is written through OutputResult.
 * Cancellation is shared through m_cancelProgress, which the dialog's cancel event or the Stepped
 * handler sets and the build loop checks before each dataset. Enable decides from the same
 * selection whether the command is available.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// SMShortCutCtrlAction创建影像金字塔类
	/// </summary>
	internal class _CtrlActionCreateImagePyramid : SuperMap.Desktop.CtrlAction
	{
        /// <summary>
        /// Created in Run only when there is something to build. datasetImage_Stepped reports to it
        /// and treats its absence or its IsCancel state as a request to stop.
        /// </summary>
        private FormProgressTotalAsyn<bool> m_progressForm;
        /// <summary>
        /// 取消生成金字塔进度条标记
        /// </summary>
        private bool m_cancelProgress = false;
        /// <summary>
        /// 当前DatasetImage类型数据集集合
        /// </summary>
        private System.Collections.Generic.List<Dataset> m_datasets;
        /// <summary>
        /// 生成的当前数据集的数量
        /// </summary>
        private int m_currentNum = 0;
        /// <summary>
        /// 数据集总数量
        /// </summary>
        private int m_totalCount = 0;

        public _CtrlActionCreateImagePyramid()
			: base()
		{			
		}

		/// <summary>
		/// Records the function use, then fills m_datasets from Application.ActiveDatasets.
		/// DoBuildPyramid only builds Image and Grid datasets that are closed, so each open dataset
		/// is closed here before it is queued. Nothing starts when the list ends up empty, for
		/// example when the user declines every displayed dataset.
		/// </summary>
		public override void Run()
		{
            try
            {
                // 创建计算影像金字塔前，先记录用户模块使用记录
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Img_BuildPyramid);

                // A fresh list on each run, so datasets from an earlier invocation are not built
                // again.
                this.m_datasets = new System.Collections.Generic.List<Dataset>();
                // Each active dataset falls into one of three cases. A closed one is queued as it
                // is. An open one that no layer displays is closed and queued. A displayed one is
                // closed and queued only if the user agrees.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset.IsOpen)
                    {
                        // 如果数据集已经打开，查看它是否在图层中被显示
                        if (!_Toolkit.IsDatasetShowed(dataset))
                        {
                            // 如果没有被显示，此数据集可是为生成金字塔的目标
                            dataset.Close();
                            this.m_datasets.Add(dataset);
                        }
                        else
                        {
                            // 如果图层数据集正被图层引用，提示是否需要生成金字塔
                            // 如果同意，关闭数据集，生成金字塔；
                            // 如果不同意，此数据集不生成金字塔
                            string strMessage = string.Format(SuperMap.Desktop.Properties.DataViewResources.String_InfoDatasetOpened, dataset.Name);
                            // The answer applies to this dataset only. Yes closes and queues it;
                            // No leaves it open and out of the list.
                            var result = MessageBox.Show(strMessage
                                , SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle()
                                , MessageBoxButtons.YesNo
                                , MessageBoxIcon.Exclamation);
                            if (result == DialogResult.Yes)
                            {
                                dataset.Close();
                                this.m_datasets.Add(dataset);
                            }
                        }
                    }
                    else
                    {
                        // 如果数据集已经没有打开，则把此数据集添加到处理数据集集合中
                        this.m_datasets.Add(dataset);
                    }
                }

                // 如果生成金字塔的数据集集合中有数据集，就启动进度条
                // 异步生成数据集的塔片
                if (m_datasets.Count > 0)
                {
                    // CancelBuilding is wired before DoWork starts, so a cancel during the build
                    // reaches m_cancelProgress.
                    this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressFormTotal<bool>(SuperMap.Desktop.Properties.DataEditorResources.String_Form_BuildDatasetPyramid, true);
                    this.m_progressForm.CancelBuilding += new EventHandler<CancelEventArgs>(this.m_progressForm_CancelBuilding);

                    // Runs DoBuildPyramid under the progress dialog. Its bool return is not used
                    // here, because each dataset's outcome is already written by OutputResult.
                    this.m_progressForm.DoWork(new Func<bool>(DoBuildPyramid));
                }


            }
            catch (Exception ex)
            {
                // 日常逻辑错误日志输出
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

        /// <summary>
        /// 取消生成数据集金字塔进度条事件
        /// </summary>
        private void m_progressForm_CancelBuilding(object sender, CancelEventArgs e)
        {
            // Only raises the flag, which the loop in DoBuildPyramid checks before the next
            // dataset. A build already in progress keeps running unless datasetImage_Stepped sees
            // the dialog's IsCancel.
            try
            {
                this.m_cancelProgress = true;
            }
            catch (Exception ex)
            {
                // 日常逻辑错误日志输出
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在当前的线程里生成数据集的塔片
        /// </summary>
        private bool DoBuildPyramid()
        {
            // Stays true unless at least one BuildPyramid call returns false.
            bool result = true;
            try
            {
                // The counters are reset on each run because they live on the action instance.
                // m_totalCount is the number of queued datasets and is the divisor for the overall
                // percentage in datasetImage_Stepped.
                this.m_cancelProgress = false;
                this.m_currentNum = 0;
                this.m_totalCount = this.m_datasets.Count;
                // 创建计算影像金字塔操作前，先记录用户操作日志
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Img_BuildPyramid);

                // Cancellation is checked only between datasets. m_currentNum is incremented
                // before the type dispatch, so it counts every queued dataset, including ones the
                // rules below skip.
                foreach (Dataset dataset in this.m_datasets)
                {
                    if (this.m_cancelProgress)
                    {
                        break;
                    }
                    m_currentNum++;
                    // 已关闭的DatasetImage数据集根据情况生成数据集金字塔
                    if (dataset.Type == DatasetType.Image)
                    {
                        DatasetImage datasetImage = dataset as DatasetImage;
                        // A closed Image dataset without a pyramid is built in two cases: when its
                        // datasource uses the ImagePlugins engine, whatever its read-only flags,
                        // or when neither the dataset nor its datasource is read-only. A dataset
                        // that already has a pyramid is skipped, so running the command twice does
                        // not rebuild it.
                        if (!datasetImage.IsOpen && !datasetImage.HasPyramid)
                        {
                            //如果数据集是正常数据集，或者正常打开的内嵌影像数据集，可以生成影像金字塔
                            if (dataset.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins
                                || (!datasetImage.IsReadOnly && !datasetImage.Datasource.IsReadOnly))
                            {
                            
                                // 添加datasetImage处理进度事件
                                datasetImage.Stepped += new SteppedEventHandler(datasetImage_Stepped);
                                // 创建数据集塔片
                                bool pyrResult = datasetImage.BuildPyramid();
                                // A failure is recorded in the usage log and clears the overall
                                // result, but the loop continues with the next dataset. After the
                                // build the handler is removed and OutputResult reports under the
                                // dataset's name.
                                if (!pyrResult)
                                {
                                    // 创建软件日志->详细日志，影像金字塔模块开始执行失败
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Img_BuildPyramid);
                                    result = false;
                                }
                                else
                                {
                                    // 创建软件日志->详细日志，影像金字塔模块开始执行成功
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Img_BuildPyramid);
                                }
                                // 删除datasetImage处理进度事件
                                datasetImage.Stepped -= new SteppedEventHandler(datasetImage_Stepped);
                                // 显示处理结果信息
                                OutputResult(dataset, pyrResult);
                            }
                        }
                    }
                    else if (dataset.Type == DatasetType.Grid)
                    {
                        // 已关闭的DatasetGrid数据集根据情况生成数据集金字塔
                        DatasetGrid datasetGrid = dataset as DatasetGrid;
                        // A Grid follows the same rules as an Image: closed, no pyramid, and
                        // either ImagePlugins or writable. Its progress goes through the same
                        // Stepped handler.
                        if (!datasetGrid.IsOpen && !datasetGrid.HasPyramid)
                        {
                            //如果数据集是正常数据集，或者正常打开的内嵌影像数据集，可以生成影像金字塔
                            if (dataset.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins
                                || (!datasetGrid.IsReadOnly && !datasetGrid.Datasource.IsReadOnly))
                            {

                                // 添加datasetImage处理进度事件
                                datasetGrid.Stepped += new SteppedEventHandler(datasetImage_Stepped);
                                // 创建数据集塔片
                                bool pyrResult = datasetGrid.BuildPyramid();
                                if (!pyrResult)
                                {
                                    // 创建软件日志->详细日志，影像金字塔模块开始执行失败
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Img_BuildPyramid);
                                    result = false;
                                }
                                else
                                {
                                    // 创建软件日志->详细日志，影像金字塔模块开始执行成功
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Img_BuildPyramid);
                                }
                                // 删除datasetImage处理进度事件
                                datasetGrid.Stepped -= new SteppedEventHandler(datasetImage_Stepped);
                                // 显示处理结果信息
                                OutputResult(dataset, pyrResult);
                            }
                        }
                    }
                    else if (dataset.Type == DatasetType.ImageCollection)
                    {
                        // For an image collection, selected collection items take priority. If the
                        // workspace manager reports selected items, each one is built on its own;
                        // the whole collection is built only when none are selected.
                        var datasetImageCollection = dataset as DatasetImageCollection;
                        var workspaceManage = UI.CommonToolkit.GetWorkspaceManager();
                        if (workspaceManage.IsCollectionItemsSelected())
                        {
                            // The cast assumes ActiveObjects holds CollectionItemInfo entries.
                            // Each entry is looked up by alias, and an alias the collection does
                            // not resolve is logged as failed and skipped without changing result.
                            foreach (CollectionItemInfo item in (object[])Application.ActiveObjects)
                            {
                                DatasetImage datasetImage = datasetImageCollection.GetDataset(item.Alias);
                                if (datasetImage == null)
                                {
                                    // 创建软件日志->详细日志，影像金字塔模块开始执行失败
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Img_BuildPyramid);
                                    continue;
                                }
                                // 添加datasetImage处理进度事件
                                datasetImage.Stepped += new SteppedEventHandler(datasetImage_Stepped);
                                // 创建数据集塔片
                                bool pyrResult = datasetImage.BuildPyramid();
                                // Item results are reported under the item's own name, not the
                                // collection's name.
                                if (!pyrResult)
                                {
                                    // 创建软件日志->详细日志，影像金字塔模块开始执行失败
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Img_BuildPyramid);
                                    result = false;
                                }
                                else
                                {
                                    // 创建软件日志->详细日志，影像金字塔模块开始执行成功
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Img_BuildPyramid);
                                }
                                // 删除datasetImage处理进度事件
                                datasetImage.Stepped -= new SteppedEventHandler(datasetImage_Stepped);
                                // 显示处理结果信息
                                OutputResult(datasetImage, pyrResult);
                            }
                        }
                        // 已关闭的DatasetImageCollection数据集根据情况生成数据集金字塔
                        else if (!datasetImageCollection.HasPyramid 
                            && !datasetImageCollection.IsReadOnly 
                            && !datasetImageCollection.Datasource.IsReadOnly)
                        {
                            // 添加datasetImageCollection处理进度事件
                            datasetImageCollection.Stepped += new SteppedEventHandler(datasetImage_Stepped);
                            // 创建数据集塔片
                            bool pyrResult = datasetImageCollection.BuildPyramid();
                            // This is the whole-collection outcome. That build needs no existing
                            // pyramid and a collection and datasource that are not read-only;
                            // unlike the Image branch, it does not check IsOpen or ImagePlugins.
                            if (!pyrResult)
                            {
                                // 创建软件日志->详细日志，影像金字塔模块开始执行失败
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Img_BuildPyramid);
                                result = false;
                            }
                            else
                            {
                                // 创建软件日志->详细日志，影像金字塔模块开始执行成功
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Img_BuildPyramid);
                            }
                            // 删除datasetImageCollection处理进度事件
                            datasetImageCollection.Stepped -= new SteppedEventHandler(datasetImage_Stepped);
                            // 显示处理结果信息
                            OutputResult(dataset, pyrResult);
                        }
                    }
                    else if (dataset.Type == DatasetType.GridCollection)
                    {
                        // Grid collections follow the image-collection pattern, with two
                        // differences. The whole collection must also be closed before it is
                        // built. Neither the item builds nor the whole build write success or
                        // failure to UserInfoManage; only result and OutputResult record them.
                        var datasetGridCollection = dataset as DatasetGridCollection;
                        var workspaceManage = UI.CommonToolkit.GetWorkspaceManager();
                        if (workspaceManage.IsCollectionItemsSelected())
                        {
                            foreach (CollectionItemInfo item in (object[])Application.ActiveObjects)
                            {
                                DatasetGrid datasetGrid = datasetGridCollection.GetDataset(item.Alias);
                                if (datasetGrid == null)
                                {
                                    // An alias the grid collection does not resolve is skipped
                                    // without any log entry.
                                    continue;
                                }
                                // 添加datasetGrid处理进度事件
                                datasetGrid.Stepped += new SteppedEventHandler(datasetImage_Stepped);
                                // 创建数据集塔片
                                bool pyrResult = datasetGrid.BuildPyramid();
                                if (!pyrResult)
                                {
                                    result = false;
                                }
                                // 删除datasetGrid处理进度事件
                                datasetGrid.Stepped -= new SteppedEventHandler(datasetImage_Stepped);
                                // 显示处理结果信息
                                OutputResult(datasetGrid, pyrResult);
                            }
                        }
                        // 已关闭的DatasetGridCollection数据集根据情况生成数据集金字塔
                        else if (!datasetGridCollection.IsOpen
                            && !datasetGridCollection.HasPyramid
                            && !datasetGridCollection.IsReadOnly
                            && !datasetGridCollection.Datasource.IsReadOnly)
                        {
                            // 添加datasetGrid处理进度事件
                            datasetGridCollection.Stepped += new SteppedEventHandler(datasetImage_Stepped);
                            // 创建数据集塔片
                            bool pyrResult = datasetGridCollection.BuildPyramid();
                            if (!pyrResult)
                            {
                                result = false;
                            }
                            // 删除datasetGrid处理进度事件
                            datasetGridCollection.Stepped -= new SteppedEventHandler(datasetImage_Stepped);
                            // 显示处理结果信息
                            OutputResult(dataset, pyrResult);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // 日常逻辑错误日志输出
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Img_BuildPyramid);
            }

            // True only when no attempted build returned false. Datasets that the rules above skip
            // do not affect it.
            return result;
        }

        /// <summary>
        /// 生成塔片进度事件
        /// </summary>
        private void datasetImage_Stepped(object sender, SteppedEventArgs e)
        {
            // Shared by every build in DoBuildPyramid. It sends the current dataset's own progress
            // plus an overall percentage to the dialog, and turns a dialog cancel into e.Cancel so
            // the running build stops and the loop ends.
            try
            {
                // The overall percentage gives each queued dataset 100 points. With m_totalCount
                // 4, the third dataset (m_currentNum 3) at 50 percent gives (2*100+50)/4 = 62 by
                // integer division. Items of a selected collection each restart from 0 within
                // their collection's single slot.
                if (this.m_progressForm != null)
                {
                    string datasetName = string.Empty;
                    // The sender is the dataset, item or collection being built. Its name goes
                    // into the status text, which stays empty if the sender is not a Dataset.
                    Dataset dataset = sender as Dataset;
                    if (dataset != null)
                    {
                        datasetName = dataset.Name;
                    }
                    // 更新状态信息
                    this.m_progressForm.UpdateProgress(Desktop.Properties.DataEditorResources.String_Form_BuildDatasetPyramid,
                        e.Message, e.Percent,
                        string.Format(Desktop.Properties.DataEditorResources.String_Message_BuildingDatasetPyramid, datasetName),
                        ((this.m_currentNum - 1) * 100 + e.Percent) / this.m_totalCount,
                        e.RemainTime);
                }

                // A missing dialog also counts as a cancel, so no build continues without
                // somewhere to report progress.
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    this.m_cancelProgress = true;
                }
            }
            catch (Exception ex)
            {
                // 日常逻辑错误日志输出
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示数据集塔片生成结果
        /// </summary>
        /// <param name="dataset"></param>
        private void OutputResult(Dataset dataset, bool result)
        {
            // Writes a success or failure line with the dataset's name to the output window, both
            // as InfoType.Question. Any exception here is caught and its stack trace logged.
            try
            {

                if (result)
                {
                    string strResult = string.Format(Desktop.Properties.DataEditorResources.String_CreateImagePyramid_Success, dataset.Name);
                    Application.ActiveApplication.Output.Output(strResult, InfoType.Question);
                }
                else
                {
                    string strResult = string.Format(Desktop.Properties.DataEditorResources.String_CreateImagePyramid_Failed, dataset.Name);
                    Application.ActiveApplication.Output.Output(strResult, InfoType.Question);
                }
            }
            catch (Exception ex)
            {
                // 日常逻辑错误日志输出
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }       
        }


        /// <summary>
        /// ImageCollection中影像子项是否可以建立金字塔
        /// </summary> 
        private bool CanBuildCollectionItemPyramid()
        {
            // Called by Enable when collection items are selected. Only a single active dataset of
            // a collection type qualifies. The method returns true at the first selected item,
            // resolved by alias, that meets its branch's test; for an image collection that test
            // is an item with no pyramid.
            bool can = false;
            var activeDatasets = Application.ActiveDatasets;
            if (activeDatasets != null && activeDatasets.Length == 1)
            {
                var dataset = (Dataset)activeDatasets[0];
                if (dataset.Type == DatasetType.ImageCollection || dataset.Type == DatasetType.GridCollection)
                {
                    // The type check above admits both collection kinds. This test separates them,
                    // and any collection that is not a DatasetImageCollection is handled as a grid
                    // collection.
                    if (dataset is DatasetImageCollection)
                    {
                        var datasetImageCollection = dataset as DatasetImageCollection;
                        foreach (CollectionItemInfo item in (object[])Application.ActiveObjects)
                        {
                            DatasetImage datasetImage = datasetImageCollection.GetDataset(item.Alias);
                            if (datasetImage != null && !datasetImage.HasPyramid)
                            {
                                can = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        var datasetGridCollection = dataset as DatasetGridCollection;
                        foreach (CollectionItemInfo item in (object[])Application.ActiveObjects)
                        {
                            DatasetGrid datasetGrid = datasetGridCollection.GetDataset(item.Alias);
                            if (datasetGrid != null && datasetGrid.HasPyramid)
                            {
                                can = true;
                                break;
                            }
                        }
                    }
                }              
            }
            return can;
        }

        /// <summary>
        /// Returns true as soon as one active dataset could be built. Any exception is swallowed,
        /// and the value reached so far is returned.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    // ImagePlugins datasets are judged only by the server path and type. An Image
                    // or Grid whose lower-cased path contains .img or .tif and that has no pyramid
                    // enables the command; every other ImagePlugins dataset is passed over.
                    if (dataset.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins)
                    {
                        string server = dataset.Datasource.ConnectionInfo.Server;
                        if (server.ToLower().Contains(".img") || server.ToLower().Contains(".tif")
                            || server.ToLower().Contains(".tiff"))
                        {
                            if (dataset.Type == DatasetType.Image)
                            {
                                var datasetImage = dataset as DatasetImage;
                                if (datasetImage.HasPyramid)
                                {
                                    continue;
                                }

                                enable = true;
                                break;
                            }
                            else if (dataset.Type == DatasetType.Grid)
                            {
                                var datasetGrid = dataset as DatasetGrid;
                                if (datasetGrid.HasPyramid)
                                {
                                    continue;
                                }
                                enable = true;
                                break;
                            }
                        }

                        continue;
                    }


                    // For other engines, an Image needs no pyramid and a writable dataset and
                    // datasource, the same read-only checks DoBuildPyramid applies.
                    if (dataset.Type == DatasetType.Image)
                    {
                        var datasetImage = dataset as DatasetImage;
                        if (datasetImage.HasPyramid || datasetImage.IsReadOnly || datasetImage.Datasource.IsReadOnly)
                        {
                            continue;
                        }

                        enable = true;
                        break;
                    }                    
                    else if (dataset.Type == DatasetType.ImageCollection)
                    {
                        // With collection items selected, the answer comes from
                        // CanBuildCollectionItemPyramid, and the loop goes on instead of breaking.
                        // A later dataset can therefore still change enable.
                        if (Application.ActiveObjects != null && ((object[])Application.ActiveObjects).Length > 0)
                        {
                            enable = CanBuildCollectionItemPyramid();
                            continue;
                        }

                        var datasetImageCollection = dataset as DatasetImageCollection;
                        if (datasetImageCollection.HasPyramid || datasetImageCollection.IsReadOnly || datasetImageCollection.Datasource.IsReadOnly)
                        {
                            continue;
                        }

                        enable = true;
                        break;
                    }
                    
                    else if (dataset.Type == DatasetType.Grid)
                    {
                        // A Grid is enabled when it has no pyramid and neither it nor its
                        // datasource is read-only.
                        var datasetGrid = dataset as DatasetGrid;
                        if (!datasetGrid.HasPyramid && !datasetGrid.IsReadOnly && !datasetGrid.Datasource.IsReadOnly)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
	}
}
