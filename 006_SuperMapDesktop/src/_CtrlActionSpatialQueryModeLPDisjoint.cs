/*
 * Spatial query action preset that sets the queried dataset type to Point, the query-object
 * dataset type to Line and the spatial query mode to Disjoint. Setup exceptions go to the output
 * window.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryModeLPDisjoint : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLPDisjoint()
        {
            try
            {
                this.m_QueryDatasetDatasetType = DatasetType.Point;
                this.m_QueryObjectsDatasetType = DatasetType.Line;
                this.m_SpatialQueryMode = SpatialQueryMode.Disjoint;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
