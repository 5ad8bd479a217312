/*
 * Configures the shared spatial query action for point-to-point queries in Disjoint mode by
 * setting three inherited fields in its constructor.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询模式：点-点不相交
    /// </summary>
    internal class _CtrlActionSpatialQueryModePPDisjoint : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSpatialQueryModePPDisjoint()
            : base()
        {
            try
            {
                // The queried dataset and the dataset that supplies the query objects are both set
                // to the point type; an exception here is only logged.
                m_QueryDatasetDatasetType = DatasetType.Point;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Disjoint;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
    }
}
