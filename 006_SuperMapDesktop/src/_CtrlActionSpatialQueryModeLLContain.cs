/*
 * Spatial query mode command that sets its three inherited settings: line for the query dataset
 * type, line for the query objects type, and SpatialQueryMode.Contain.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加查询之线与线包含
    /// </summary>
    class _CtrlActionSpatialQueryModeLLContain : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 实例化叠加查询之线与线包含
        /// </summary>
        public _CtrlActionSpatialQueryModeLLContain()
        {
            // If an assignment throws, only the stack trace is logged, and any remaining settings
            // keep their inherited values.
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Contain;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }      
    }
}
