/*
 * Spatial query action preset that sets the queried dataset type to Point, the query-object
 * dataset type to Region and the spatial query mode to Contain. Setup exceptions go to the output
 * window.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryModeRPContain : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeRPContain()
        {
            try
            {
                this.m_QueryDatasetDatasetType = DatasetType.Point;
                this.m_QueryObjectsDatasetType = DatasetType.Region;
                this.m_SpatialQueryMode = SpatialQueryMode.Contain;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
