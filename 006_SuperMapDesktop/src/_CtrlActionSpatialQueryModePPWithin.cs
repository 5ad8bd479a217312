/*
 * Spatial query action preset that sets both the queried dataset type and the query-object dataset
 * type to Point and the spatial query mode to Within. Setup exceptions go to the output window.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryModePPWithin : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModePPWithin()
        {
            try
            {
                this.m_QueryDatasetDatasetType = DatasetType.Point;
                this.m_QueryObjectsDatasetType = DatasetType.Point;
                this.m_SpatialQueryMode = SpatialQueryMode.Within;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
