/*
 * Sets the shared spatial-query-mode action to Identity, with region objects querying a region
 * dataset. The constructor only assigns the three inherited fields, and any error is logged to the
 * output window.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 矢量数据集之间的Identity空间查询模式操作类
    /// </summary>
    class _CtrlActionSpatialQueryModeRRIdentity : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeRRIdentity()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Identity;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
