/*
 * Clears the clip region of the active image and grid datasets as an application action. Enable
 * reports whether at least one active image or grid dataset has a clip region and is writable,
 * together with its datasource. Run clears the clip region on every dataset that passes the same
 * test, so the checks in Run and Enable must change together.
 */
using System;
using System.Diagnostics;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 影像、格网数据集--操作--解除裁剪范围(DataEditor模块)
    /// </summary>
    internal class _CtrlActionResetClipRegion : CtrlAction
    {
        #region 构造函数
        public _CtrlActionResetClipRegion()
        {
        }

        public _CtrlActionResetClipRegion(IBaseItem caller, IForm formClass)
            : base(caller,formClass)
	    {
	    }
        #endregion

        #region 公共方法
        /// <summary>
        /// 操作的具体实现
        /// </summary>
        public override void Run()
        {
            try
            {
                // The loop stops at the first exception, so datasets after a failing one keep
                // their clip regions. The stack trace is written to the application output.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    // Only image and grid datasets are touched. Other dataset types in the
                    // selection are passed over.
                    if ( dataset.Type == DatasetType.Image)
                    {
                        DatasetImage datasetImage = dataset as DatasetImage;
                        // Both the dataset and its datasource must be writable. A dataset that
                        // already has no clip region is left alone.
                        if(datasetImage.ClipRegion != null && !datasetImage.IsReadOnly && !datasetImage.Datasource.IsReadOnly)
                        {
                            //设置裁剪范围为NULL
                            datasetImage.ClipRegion = null;
                        }
                    }
                    else if (dataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid datasetGrid = dataset as DatasetGrid;
                        if(datasetGrid.ClipRegion != null && !datasetGrid.IsReadOnly && !datasetGrid.Datasource.IsReadOnly)
                        {
                            //设置裁剪范围为NULL
                            datasetGrid.ClipRegion = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 数据集是否可用
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private bool IsEnable(Dataset dataset)
        {
            // Returns true only when neither the datasource nor the dataset is read-only. Any
            // exception while reading these flags gives false.
            bool isEnable = false;
            try
            {
                if (!dataset.Datasource.IsReadOnly && !dataset.IsReadOnly)
                {
                    isEnable = true;
                }
            }
            catch
            { }
            return isEnable;
        }
        #endregion

        #region 重写基类方法
        /// <summary>
        /// 操作可用条件
        /// </summary>
        public override bool Enable()
        {
            bool isEnable = false;

            try
            {
                // Stops at the first qualifying dataset, so one clearable image or grid dataset in
                // the selection is enough to enable the action.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset.Type == DatasetType.Image)
                    {
                        DatasetImage datasetImage = dataset as DatasetImage;
                        if (datasetImage.ClipRegion != null && !datasetImage.IsReadOnly && !datasetImage.Datasource.IsReadOnly)
                        {
                            isEnable = true;
                            break;
                        }
                    }
                    else if (dataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid datasetGrid = dataset as DatasetGrid;
                        if (datasetGrid.ClipRegion != null && !datasetGrid.IsReadOnly && !datasetGrid.Datasource.IsReadOnly)
                        {
                            isEnable = true;
                            break;
                        }
                    }
                }
            }
            catch
            { }

            // An exception during the scan happens before the flag is set, so it leaves the value
            // false and the action disabled.
            return isEnable;
        }
        #endregion
    }
}
