/*
 * Sets up a spatial query mode that pairs line datasets being queried with line query objects
 * under the Intersect mode.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 线数据集与线对象相交的查询模式(LLIntersect)
    /// </summary>
    internal class _CtrlActionSpatialQueryModeLLIntersect : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLLIntersect()
        {
            try
            {
                // Fills the inherited settings. Any exception during setup goes to the output
                // window.
                this.m_QueryDatasetDatasetType = DatasetType.Line;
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
