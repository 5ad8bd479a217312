/*
 * Spatial query mode command that sets its three inherited settings: point for the query dataset
 * type, point for the query objects type, and SpatialQueryMode.Contain.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加查询之点与点包含
    /// </summary>
    class _CtrlActionSpatialQueryModePPContain : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 实例化叠加查询之点与点包含
        /// </summary>
        public _CtrlActionSpatialQueryModePPContain()
        {
            // If an assignment throws, only the stack trace is logged, and any remaining settings
            // keep their inherited values.
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Point;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Contain;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }      
    }
}
