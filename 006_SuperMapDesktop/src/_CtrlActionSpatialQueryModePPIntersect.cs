/*
 * Sets both dataset types of the base spatial query action to Point and the query mode to
 * Intersect. It adds no behaviour of its own, so Run and Enable come from the base class, whose
 * Enable returns false.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Data;
using SpatialQueryMode = SuperMap.Data.SpatialQueryMode;
namespace SuperMap.Desktop
{
    class _CtrlActionSpatialQueryModePPIntersect : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModePPIntersect()
        {
            try
            {
                this.m_QueryDatasetDatasetType = DatasetType.Point;
                this.m_QueryObjectsDatasetType = DatasetType.Point;
                this.m_SpatialQueryMode = SpatialQueryMode.Intersect;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }
}
