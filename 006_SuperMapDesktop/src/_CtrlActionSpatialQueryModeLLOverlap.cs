/*
 * A menu action for a spatial query mode that uses Line for both query dataset types and
 * SpatialQueryMode.Overlap. The constructor only sets inherited fields.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询中选择模式下的查询叠置方式菜单类
    /// </summary>
    internal class _CtrlActionSpatialQueryModeLLOverlap : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSpatialQueryModeLLOverlap()
        {
            try
            {
                // These three values are all this class adds to _CtrlActionSpatialQueryMode; a
                // failure is logged, not thrown.
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Overlap;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
