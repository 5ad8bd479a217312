/*
 * Spatial query mode command that sets its three inherited settings: region for the query dataset
 * type, line for the query objects type, and SpatialQueryMode.Cross.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加查询之线与面交叉
    /// </summary>
    class _CtrlActionSpatialQueryModeLRCross : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 实例化叠加查询之线与面交叉
        /// </summary>
        public _CtrlActionSpatialQueryModeLRCross()
        {
            // If an assignment throws, only the stack trace is logged, and any remaining settings
            // keep their inherited values.
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Cross;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
