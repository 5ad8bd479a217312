/*
 * Sets the base spatial query action's fields so that the queried dataset is of line type, the
 * query objects are points, and the mode is Disjoint.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryModePLDisjoint : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModePLDisjoint()
        {
            try
            {
                m_QueryDatasetDatasetType = SuperMap.Data.DatasetType.Line;
                m_QueryObjectsDatasetType = SuperMap.Data.DatasetType.Point;
                m_SpatialQueryMode = SuperMap.Data.SpatialQueryMode.Disjoint;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
