/*
 * Sets up a spatial query mode that pairs region datasets being queried with line query objects
 * under the Intersect mode.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 面数据集与线对象相交的查询模式(LRIntersect)
    /// </summary>
    internal class _CtrlActionSpatialQueryModeLRIntersect : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLRIntersect()
        {
            try
            {
                // Fills the inherited settings. Any exception during setup goes to the output
                // window.
                this.m_QueryDatasetDatasetType = DatasetType.Region;
                this.m_QueryObjectsDatasetType = DatasetType.Line;
                this.m_SpatialQueryMode = SpatialQueryMode.Intersect;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
