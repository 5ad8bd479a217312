/*
 * Pairs the recordset returned by a distance query on a network model with the ID of the closest
 * geometry, and disposes the recordset when done.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 针对网络模型的距离查询结果，包含查询结果记录集和所查对象的ID
    /// </summary>
    class ModelDistanceQueryResult:IDisposable
    {
        /// <summary>
        /// 距离查询返回的记录集
        /// </summary>
        public SuperMap.Data.Recordset Result { get; set; }
        /// <summary>
        /// 距离查询返回的最近要素的几何对象ID。对于网络模型上分析点的查询，此ID指结点ID；对于弧段要素的查询，此ID指弧段要素的几何对象ID。

        /// </summary>
        public int ClosestGeometryID { get; set; }

        #region IDisposable 成员
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Nulling Result after disposal makes a second Dispose call do nothing.
            if (Result != null)
            {
                Result.Dispose();
                Result = null;
            }
        }
        #endregion

    }
}
