/*
 * Spatial query action preset that sets both the queried dataset type and the query-object dataset
 * type to Line and the spatial query mode to Touch. Setup exceptions go to the output window.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryModeLLTouch : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLLTouch()
        {
            try
            {
                this.m_QueryDatasetDatasetType = DatasetType.Line;
                this.m_QueryObjectsDatasetType = DatasetType.Line;
                this.m_SpatialQueryMode = SpatialQueryMode.Touch;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
