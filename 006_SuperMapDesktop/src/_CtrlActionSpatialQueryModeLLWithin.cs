/*
 * A menu action for a spatial query mode that uses Line for both query dataset types and
 * SpatialQueryMode.Within. The constructor only sets inherited fields.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询中选择模式下的查询被包含方式菜单类
    /// </summary>
    internal class _CtrlActionSpatialQueryModeLLWithin : _CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSpatialQueryModeLLWithin()
        {
            try
            {
                // These three values are all this class adds to _CtrlActionSpatialQueryMode; a
                // failure is logged, not thrown.
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Within;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
