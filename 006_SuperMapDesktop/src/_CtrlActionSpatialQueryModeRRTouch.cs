/*
 * Spatial query mode command that sets its three inherited settings: region for the query dataset
 * type, region for the query objects type, and SpatialQueryMode.Touch.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加查询之面与面邻接
    /// </summary>
    class _CtrlActionSpatialQueryModeRRTouch : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 实例化叠加查询之面与面邻接
        /// </summary>
        public _CtrlActionSpatialQueryModeRRTouch()
        {
            // If an assignment throws, only the stack trace is logged, and any remaining settings
            // keep their inherited values.
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Touch;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
