/*
 * Owns a native analysis-result struct whose pointer is passed in at construction. Dispose runs
 * Destroy, then Destruct, then Memory.Delete on that pointer, and nulls it afterwards, so a second
 * Dispose finds null and does nothing. The pointer is private protected, so derived types in the
 * same assembly can read it.
 */
using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace.NetworkAnalyst
{
    /// <summary>
    /// 三维网络分析结果类
    /// </summary>
    public unsafe partial class TransportationAnalystResult3D : IDisposable
    {
        #region 字段

        /// <summary>
        /// 非托管资源
        /// </summary>
        private protected UGC.tagUGResultInfo3D* m_pResultInfo;


        #endregion

        #region 构造函数

        /// <summary>
        /// 以非托管的分析结果句柄初始化 TransportationAnalystResult3D。
        /// </summary>
        /// <param name="pResultInfo">非托管的分析结果句柄</param>
        internal TransportationAnalystResult3D(UGC.tagUGResultInfo3D* pResultInfo)
        {
            // Takes ownership: the struct is released by this object's Dispose, so the creator
            // must not free it separately.
            this.m_pResultInfo = pResultInfo;
        }

        #endregion

        #region 类方法

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        private void Dispose_Unby_SuperMap()
        {
            if (m_pResultInfo != null)
            {
                // Teardown runs in order: Destroy, then Destruct, then Memory.Delete, which
                // returns the block itself.
                UnManaged.UGResultInfo3D.Destroy(m_pResultInfo);

                if (m_pResultInfo != null)
                {
                    UnManaged.UGResultInfo3D.Destruct(m_pResultInfo);
                    UnManaged.Memory.Delete(m_pResultInfo);
                }
                // Nulling the pointer makes any later Dispose skip the release.
                m_pResultInfo = null;
            }
        }
        #endregion

        #region IDisposable接口实现

        /// <summary>
        /// 释放由本对象使用的资源，是对象不可用。
        /// </summary>
        /// <param name="disposing">是否由 Dispose 方法调用</param>
        protected virtual void Dispose(bool disposing)
        {
            // Both branches release the native struct the same way, whether called with true or
            // false.
            if (disposing)
                Dispose_Unby_SuperMap();
            else
                Dispose_Unby_SuperMap();
        }

        /// <summary>
        /// 释放由 TransportationAnalystResult3D 使用的所有资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
