/*
 * Configures the shared spatial query action for region-to-region queries in Contain mode by
 * setting three inherited fields in its constructor.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询模式：区-区包含
    /// </summary>
    internal class _CtrlActionSpatialQueryModeRRContain : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSpatialQueryModeRRContain()
            : base()
        {
            try
            {
                // The queried dataset and the dataset that supplies the query objects are both set
                // to the region type; an exception here is only logged.
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Contain;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
    }
}
