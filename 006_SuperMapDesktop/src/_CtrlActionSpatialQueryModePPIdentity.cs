using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{

    /// <summary>
    /// <para xml:lang="zh-CN">
    /// 空间查询条件 点点重合查询方式类。
    /// </para>
    /// <para xml:lang="en">
    /// The spatial search method item for point and point identity.
    /// </para>
    /// </summary>
    internal class _CtrlActionSpatialQueryModePPIdentity : _CtrlActionSpatialQueryMode
    {

        /// <summary>
        /// <para xml:lang="zh-CN">
        /// 空间查询条件 点点重合查询方式类构造函数。
        /// </para>
        /// <para xml:lang="en">
        /// Constructs the search method item for point and point identity.
        /// </para>
        /// </summary>
        public _CtrlActionSpatialQueryModePPIdentity()
        {
            try
            {
                // The query dataset and the query objects are both points, with Identity mode; the
                // base class is expected to read these three fields.
                this.m_QueryDatasetDatasetType = DatasetType.Point;
                this.m_QueryObjectsDatasetType = DatasetType.Point;
                this.m_SpatialQueryMode = SpatialQueryMode.Identity;

            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
    }
}
