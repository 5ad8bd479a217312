/*
 * Spatial query mode command that sets its three inherited settings: point for the query dataset
 * type, line for the query objects type, and SpatialQueryMode.Intersect.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加查询之点与线相交
    /// </summary>
    class _CtrlActionSpatialQueryModeLPIntersect : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 实例化叠加查询之点与线相交
        /// </summary>
        public _CtrlActionSpatialQueryModeLPIntersect()
        {
            // If an assignment throws, only the stack trace is logged, and any remaining settings
            // keep their inherited values.
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Point;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Intersect;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
