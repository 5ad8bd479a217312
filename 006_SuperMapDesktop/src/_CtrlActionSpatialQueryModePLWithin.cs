using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{

    /// <summary>
    /// <para xml:lang="zh-CN">
    /// 空间查询条件 点线落入查询方式类。
    /// </para>
    /// <para xml:lang="en">
    /// The spatial search method item for point and line within.
    /// </para>
    /// </summary>
    internal class _CtrlActionSpatialQueryModePLWithin : _CtrlActionSpatialQueryMode
    {

        /// <summary>
        /// <para xml:lang="zh-CN">
        /// 空间查询条件 点线落入查询方式类构造函数。
        /// </para>
        /// <para xml:lang="en">
        /// Constructs the search method item for point and line within.
        /// </para>
        /// </summary>
        public _CtrlActionSpatialQueryModePLWithin()
        {
            // Here the query dataset is lines and the query objects are points, with Within mode,
            // used by the base class.
            try
            {
                this.m_QueryDatasetDatasetType = DatasetType.Line;
                this.m_QueryObjectsDatasetType = DatasetType.Point;
                this.m_SpatialQueryMode = SpatialQueryMode.Within;

            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
    }
}
