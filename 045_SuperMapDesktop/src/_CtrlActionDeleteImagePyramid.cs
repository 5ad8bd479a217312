/*
 * Removes image pyramids from the selected image, grid, image collection and grid collection
 * datasets. Run passes the selection to the array overload. For each dataset it calls
 * CloseDataset, which prompts if the dataset is displayed, then dispatches on DatasetType to a
 * typed overload. That overload checks open state, pyramid presence and read-only flags before
 * calling RemovePyramid. When a collection's items are selected in the workspace manager, only
 * those items' pyramids are removed. Outcomes go to the output window through OutputResult, and
 * Enable applies similar per-type checks.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 删除影像金字塔
    /// 如果数据集为打开状态，会提示是否关闭；
    /// 如果选择关闭，关闭数据集和视图；
    /// 如果选择不关闭，则直接返回。
    /// </summary>
    class _CtrlActionDeleteImagePyramid : CtrlAction
    {
        public _CtrlActionDeleteImagePyramid()
        {
        }

        /// <summary>
        /// Returns true when the dataset is closed or ends up closed. An open dataset not shown in
        /// any view is closed silently; a shown one triggers a yes/no prompt, and answering no
        /// returns false so the caller skips it. A null dataset also returns false.
        /// </summary>
        private bool CloseDataset(Dataset dataset)
        {
            // 调用者传入null，则返回false，终止程序
            if (dataset == null)
            {
                return false;
            }

            // 如果没有关闭，则提示是否关闭
            bool result = true;
            if (dataset.IsOpen)
            {
                if (!_Toolkit.IsDatasetShowed(dataset))
                {
                    dataset.Close();
                }
                else
                {
                    string info = string.Format(DataViewResources.String_InfoDatasetOpened, dataset.Name);
                    DialogResult dr = MessageBox.Show(info, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        // 选择yes，关闭数据集
                        dataset.Close();
                        // Only the active map window is refreshed after the close; other windows
                        // are not refreshed here.
                        if (Application.ActiveForm is IFormMap)
                        {
                            (Application.ActiveForm as IFormMap).MapControl.Map.Refresh();
                        }
                    }
                    else
                    {
                        // 选择no，则直接返回
                        result = false;
                    }
                }
            }

            return result;
        }

        private void RemovePyramid(DatasetImage dataset)
        {
            // Only this overload reports FunctionStart; the grid and collection overloads report
            // only success or failure.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DeleteImagePyramid);

            // IsOpen is normally false here because the dispatcher closed the dataset first. An
            // image that is still open or has no pyramid is skipped without any output.
            if (dataset.IsOpen || !dataset.HasPyramid)
            {
                return;
            }

            // Read-only flags are ignored for ImagePlugins datasources. With any other engine, a
            // dataset that is read-only or sits in a read-only datasource is skipped.
            if (dataset.Datasource.ConnectionInfo.EngineType != EngineType.ImagePlugins && (dataset.IsReadOnly || dataset.Datasource.IsReadOnly))
            {
                return;
            }

            bool result = dataset.RemovePyramid();
            if (result)
            {
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DeleteImagePyramid);
            }
            else
            {
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DeleteImagePyramid);
            }
            OutputResult(dataset, result);
        }

        private void RemovePyramid(DatasetGrid dataset)
        {
            // Unlike the image overload, this one always skips grids in an ImagePlugins
            // datasource, whatever their read-only state.
            if (dataset.IsOpen || dataset.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins || !dataset.HasPyramid
                || dataset.IsReadOnly || dataset.Datasource.IsReadOnly)
            {
                return;
            }

            bool result = dataset.RemovePyramid();
            if (result)
            {
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DeleteImagePyramid);
            }
            else
            {
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DeleteImagePyramid);
            }

            OutputResult(dataset, result);
        }

        private void RemovePyramid(DatasetImageCollection dataset)
        {
            // 如果是数据集集合的项，则删除选中的子项的影像金字塔
            if (IsRemoveCollectionItemsPyramid())
            {
                RemovePyramid(dataset, Application.ActiveObjects);
                return;
            }

            if (dataset.IsOpen || !dataset.HasPyramid || dataset.IsReadOnly || dataset.Datasource.IsReadOnly)
            {
                return;
            }

            bool result = dataset.RemovePyramid();
            if (result)
            {
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DeleteImagePyramid);
            }
            else
            {
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DeleteImagePyramid);
            }

            OutputResult(dataset, result);
        }
        
        private void RemovePyramid(DatasetGridCollection dataset)
        {
            // Unlike the other typed overloads, this one catches exceptions itself and reports
            // them under the DeleteImagePyramid function ID.
            try
            {
                // 如果是数据集集合的项，则删除选中的子项的影像金字塔
                if (IsRemoveCollectionItemsPyramid())
                {
                    RemovePyramid(dataset, Application.ActiveObjects as CollectionItemInfo[]);
                    return;
                }

                if (dataset.IsOpen || !dataset.HasPyramid || dataset.IsReadOnly || dataset.Datasource.IsReadOnly)
                {
                    return;
                }

                bool result = dataset.RemovePyramid();
                if (result)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DeleteImagePyramid);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DeleteImagePyramid);
                }
                OutputResult(dataset, result);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DeleteImagePyramid);
            }
        }

        /// <summary>
        /// Returns false when no workspace manager is available, so removal falls back to the whole
        /// collection.
        /// </summary>
        private bool IsRemoveCollectionItemsPyramid()
        {
            var manager = UI.CommonToolkit.GetWorkspaceManager();
            bool result = false;
            if (manager != null)
            {
                result = manager.IsCollectionItemsSelected();
            }
            return result;
        }

        private void RemovePyramid(DatasetImageCollection collectionDT, object[] items)
        {
            // A null collection or an empty item list does nothing.
            if (collectionDT == null || items == null || items.Length == 0)
            {
                return;
            }

            DatasetImage dataset;
            bool result;
            foreach (var item in items)
            {
                // Each item is looked up by its alias, and an alias with no matching sub-dataset
                // is skipped. Items get no open or read-only check, and their outcome goes only to
                // the output window, not to UserInfoManage.
                dataset = collectionDT.GetDataset((item as CollectionItemInfo).Alias);

                if (dataset==null)
	            {
                    continue;
	            }

                result = dataset.RemovePyramid();
                OutputResult(dataset, result);
            }
        }

        private void RemovePyramid(DatasetGridCollection collectionDT, object[] items)
        {
            if (collectionDT == null || items == null || items.Length == 0)
            {
                return;
            }

            DatasetGrid dataset;
            bool result;
            foreach (var item in items)
            {
                // This uses the same per-alias lookup as the image collection overload, here for
                // grid sub-datasets.
                dataset = collectionDT.GetDataset((item as CollectionItemInfo).Alias);
                if (dataset == null)
                {
                    continue;
                }

                result = dataset.RemovePyramid();
                OutputResult(dataset, result);
            }
        }

        private void RemovePyramid(Dataset dataset)
        {
            if (dataset == null)
            {
                return;
            }

            // Closing comes first so the typed overloads find the dataset closed. A refused close
            // skips only this dataset, and the loop carries on with the rest.
            bool result = CloseDataset(dataset);
            if (!result)
            {
                return;
            }

            switch (dataset.Type)
            {
                case DatasetType.Image:
                    RemovePyramid(dataset as DatasetImage);
                    break;
                case DatasetType.Grid:
                    RemovePyramid(dataset as DatasetGrid);
                    break;
                case DatasetType.ImageCollection:
                    RemovePyramid(dataset as DatasetImageCollection);
                    break;
                case DatasetType.GridCollection:
                    RemovePyramid(dataset as DatasetGridCollection);
                    break;
                // Datasets of other types may still have been closed by CloseDataset, but they are
                // otherwise left unchanged.
                default:
                    break;
            }
        }

        private void RemovePyramid(Dataset[] datasets)
        {
            if (datasets == null || datasets.Length == 0)
            {
                return;
            }

            // Each dataset is handled on its own, so declining to close one does not stop the
            // others from being processed.
            foreach (Dataset dataset in datasets)
            {
                RemovePyramid(dataset);
            }
        }
               
        public override void Run()
        {
            try
            {
                // The run is recorded before the empty-selection check, so a run with nothing
                // selected is still logged.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DeleteImagePyramid);
                Dataset[] datasets = Application.ActiveDatasets;
                if (datasets == null || datasets.Length == 0)
                {
                    return;
                }

                RemovePyramid(datasets);
            }
            catch(Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes a formatted success or failure line naming the dataset. Both cases are output as
        /// Information.
        /// </summary>
        private void OutputResult(Dataset dataset, bool result)
        {
            try
            {
                if (result)
                {
                    string info = string.Format(DataEditorResources.String_DeleteImagePyramid_Success, dataset.Name);      
                    Application.ActiveApplication.Output.Output(info, InfoType.Information);
                }
                else
                {
                    string info = string.Format(DataEditorResources.String_DeleteImagePyramid_Failed, dataset.Name);
                    Application.ActiveApplication.Output.Output(info, InfoType.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enable calls this when an image collection is selected with active objects. It returns
        /// true once any selected item maps to a sub-dataset that has a pyramid. Image collection
        /// items must also not have IsFileType set, while grid items need only a pyramid. The
        /// foreach casts every active object to CollectionItemInfo.
        /// </summary>
        private bool CanRemoveCollectionItemPyramid()
        {
            bool result = false;
            Dataset[] datasets = Application.ActiveDatasets;
            // Any selection other than exactly one dataset yields false.
            if (datasets != null && datasets.Length == 1)
            {
                Dataset dataset = datasets[0];
                if (dataset.Type == DatasetType.ImageCollection || dataset.Type == DatasetType.GridCollection)
                {
                    if (dataset is DatasetImageCollection)
                    {
                        DatasetImageCollection col = dataset as DatasetImageCollection;
                        foreach (CollectionItemInfo item in Application.ActiveObjects)
                        {
                            Dataset subDs = col.GetDataset(item.Alias);
                            if (subDs == null)
                            {
                                continue;
                            }

                            if (subDs.HasPyramid && !item.IsFileType)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        DatasetGridCollection col = dataset as DatasetGridCollection; ;
                        foreach (CollectionItemInfo item in Application.ActiveObjects)
                        {
                            Dataset subDs = col.GetDataset(item.Alias);
                            if (subDs == null)
                            {
                                continue;
                            }

                            if (subDs.HasPyramid)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            return result;   
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Scans the selected datasets and stops at the first one whose pyramid can be
                // removed. Datasets in ImagePlugins datasources are skipped entirely here.
                for (int mapIndex = 0; mapIndex < Application.ActiveDatasets.Length; mapIndex++)
                {
                    Dataset ds = Application.ActiveDatasets[mapIndex];

                    if (ds.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins)
                    {
                        continue;
                    }

                    // Image, image collection, grid and grid collection datasets each need a
                    // pyramid plus a writable dataset and datasource. Every other type leaves the
                    // result unchanged.
                    if (ds.Type == DatasetType.Image)
                    {
                        DatasetImage imageDs = ds as DatasetImage;
                        if (!imageDs.HasPyramid || imageDs.IsReadOnly || imageDs.Datasource.IsReadOnly)
                        {
                            continue;
                        }
                        else
                        {
                            result = true;
                            break;
                        }
                    }
                    else if (ds.Type == DatasetType.ImageCollection)
                    {
                        // With active objects, the result comes from the item check and the loop
                        // continues instead of breaking. A later eligible dataset then sets true
                        // and breaks, and only another image collection with active objects can
                        // reset the result to false.
                        if (Application.ActiveObjects != null && Application.ActiveObjects.Length > 0)
                        {
                            result = CanRemoveCollectionItemPyramid();
                            continue;
                        }

                        DatasetImageCollection imageDs = ds as DatasetImageCollection;
                        if (!imageDs.HasPyramid || imageDs.IsReadOnly || imageDs.Datasource.IsReadOnly)
                        {
                            continue;
                        }
                        else
                        {
                            result = true;
                            break;
                        }
                    }
                    else if (ds.Type == DatasetType.Grid)
                    {
                        DatasetGrid imageDs = ds as DatasetGrid;
                        if (!imageDs.HasPyramid || imageDs.IsReadOnly || imageDs.Datasource.IsReadOnly)
                        {
                            continue;
                        }
                        else
                        {
                            result = true;
                            break;
                        }
                    }
                    else if (ds.Type == DatasetType.GridCollection)
                    {
                        // Grid collections use only the collection-level check here, even when
                        // items are selected.
                        DatasetGridCollection imageDs = ds as DatasetGridCollection;
                        if (!imageDs.HasPyramid || imageDs.IsReadOnly || imageDs.Datasource.IsReadOnly)
                        {
                            continue;
                        }
                        else
                        {
                            result = true;
                            break;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
