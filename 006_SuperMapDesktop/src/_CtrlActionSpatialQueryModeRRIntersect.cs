/*
 * Configures the shared spatial query action for region-to-region queries in Intersect mode by
 * setting three inherited fields in its constructor.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询模式：区-区相交
    /// </summary>
    internal class _CtrlActionSpatialQueryModeRRIntersect : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSpatialQueryModeRRIntersect()
            : base()
        {
            try
            {
                // The queried dataset and the dataset that supplies the query objects are both set
                // to the region type; an exception here is only logged.
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Intersect;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
    }
}
