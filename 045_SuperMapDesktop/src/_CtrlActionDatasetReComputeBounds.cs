/*
 * Recomputes the spatial bounds of the selected writable vector datasets, excluding tabular and
 * linked tables. Run checks each selected dataset with IsEnable, recomputes its bounds when it has
 * records, reports it to the output, and records function start and success with the user info
 * manager. Enable uses the same check to enable the command when at least one dataset qualifies.
 */
using System;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重算数据集范围
    /// </summary>
    internal class _CtrlActionDatasetReComputeBounds : CtrlAction
    {
        public _CtrlActionDatasetReComputeBounds()
        {
        }

        public _CtrlActionDatasetReComputeBounds(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 重算数据集范围
        /// </summary>
        public override void Run()
        {
            try
            {
                // FunctionRun is recorded once per command run, while start and success are
                // recorded for each qualifying dataset.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasetComputeBounds);
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (IsEnable(dataset))
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasetComputeBounds);
                        DatasetVector vectorDataset = dataset as DatasetVector;
                        // Bounds are recomputed only for datasets with records, but the completion
                        // message is output for empty ones too.
                        if (vectorDataset.RecordCount > 0)
                        {
                            vectorDataset.ComputeBounds();
                        }
                        string infoFormat = DataEditorResources.String_DatasetComputeBounds;
                        string info = String.Format(infoFormat, dataset.Name + "@" + dataset.Datasource.Alias);
                        Application.ActiveApplication.Output.Output(info, InfoType.Normal);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasetComputeBounds);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so later datasets are not processed; it is reported
                // with the function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasetComputeBounds);
            }
        }

        /// <summary>
        /// 数据集是否可用
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private bool IsEnable(Dataset dataset)
        {
            // Both the datasource and the dataset must be writable, and the dataset must be a
            // vector type other than Tabular or LinkTable. Any exception yields false.
            bool bEnable = false;
            try
            {
                if (!dataset.Datasource.IsReadOnly && !dataset.IsReadOnly && dataset is DatasetVector
                    && dataset.Type != DatasetType.Tabular && dataset.Type != DatasetType.LinkTable)
                {
                    bEnable = true;
                }
            }
            catch
            {
            }
            return bEnable;
        }

        /// <summary>
        /// 重算数据集范围可用性
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                if (Application.ActiveDatasets.Length > 0)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (IsEnable(dataset))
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
