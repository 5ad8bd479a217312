/*
 * Spatial query mode command that sets its three inherited settings: line for the query dataset
 * type, region for the query objects type, and SpatialQueryMode.Intersect.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加查询之线面相交
    /// </summary>
    class _CtrlActionSpatialQueryModeRLIntersect : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 实例化叠加查询之线面相交
        /// </summary>
        public _CtrlActionSpatialQueryModeRLIntersect()
        {
            // If an assignment throws, only the stack trace is logged, and any remaining settings
            // keep their inherited values.
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Intersect;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
