/*
 * Narrows the generic new-dataset command to line datasets by returning Line from newDatasetType.
 */
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建线数据集
    /// </summary>
    internal class _CtrlActionNewDatasetLine : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetLine()
        {
        }
        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.Line;
            }
        }

    }
}
