/*
 * A menu action for a Touch spatial query, with Line as m_QueryDatasetDatasetType and Point as
 * m_QueryObjectsDatasetType. The constructor only sets inherited fields.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询中选择模式下的查询接触方式菜单类
    /// </summary>
    internal class _CtrlActionSpatialQueryModePLTouch : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSpatialQueryModePLTouch()
        {
            try
            {
                 // This is the same mode as _CtrlActionSpatialQueryModeLPTouch with the two
                 // dataset types swapped; a failure is logged.
                 m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Touch;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
