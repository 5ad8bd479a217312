/*
 * Configures the shared spatial query action for line-to-line queries in Identity mode by setting
 * three inherited fields in its constructor.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询模式：线-线完全相交 
    /// </summary>
    internal class _CtrlActionSpatialQueryModeLLIdentity:_CtrlActionSpatialQueryMode
    {
        /// <summary>
        /// 构造函数
        /// </summary>
         public _CtrlActionSpatialQueryModeLLIdentity():base()
        {
            try
            {
                // The queried dataset and the dataset that supplies the query objects are both set
                // to the line type; an exception here is only logged.
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Identity;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
    }

}
