/*
 * Sets up the inherited spatial query mode fields for a Touch query in which the queried dataset
 * is a region dataset and the query objects come from a line dataset; an exception while setting
 * them is logged.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;

    internal class _CtrlActionSpatialQueryModeLRTouch : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLRTouch()
        {
            try
            {
                this.m_QueryDatasetDatasetType = DatasetType.Region;
                this.m_QueryObjectsDatasetType = DatasetType.Line;
                this.m_SpatialQueryMode = SpatialQueryMode.Touch;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
    }
}
