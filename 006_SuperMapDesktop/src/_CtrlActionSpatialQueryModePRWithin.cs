/*
 * Spatial query mode command that sets its three inherited settings: region for the query dataset
 * type, point for the query objects type, and SpatialQueryMode.Within.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加查询面包含点
    /// </summary>
    class _CtrlActionSpatialQueryModePRWithin : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 实例化叠加查询面包含点
        /// </summary>
        public _CtrlActionSpatialQueryModePRWithin()
        {
            // If an assignment throws, only the stack trace is logged, and any remaining settings
            // keep their inherited values.
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Within;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
