/*
 * Wraps a native events-table structure together with an optional managed event dataset. Each
 * constructor allocates its own native structure and sets its count field; the structure is
 * exposed internally as ugcHandle. Dispose releases it through Free, which nulls the pointer so
 * that later releases do nothing. The event dataset is only a managed reference and is not passed
 * to the native structure here.
 */
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using SuperMap.Data;
    using GeoCore;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// <para>路由事件参数类。</para>
    /// </summary> 
    public partial class RouteEventsParameter : IDisposable
    {
        /// <summary>
        /// Raw pointer to the native structure. It becomes null after disposal, so internal callers
        /// must check it before use.
        /// </summary>
        internal unsafe GeoCore.UGLinearReference._EventsTableInfo* ugcHandle
        {
            get
            {
                return m_EventTableInfo;
            }
        }
        #region dispose
        ///<overloads>从 SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter 释放由当前实例使用的所有资源。</overloads>
        ///<summary>从 SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter 释放由当前实例使用的所有资源。</summary>
        ///<remarks> Dispose() 方法使进程不会执行所需的终结操作（通过调用此类的 Finalize ）。使用对象时出现的任何异常将不影响Dispose() 方法。 </remarks>
        public void Dispose()
        {
            // Both Dispose paths end in Free. Finalization is suppressed because the native memory
            // has already been released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>从 SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter 释放由当前实例使用的所有资源。</para>
        /// </summary>
        /// <param name="disposing">是否释放托管资源。 </param>
        /// <remarks>
        /// <para>如果 disposing 为 true，则此方法将释放此 SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter 当前引用的所有托管和非托管资源。</para> 
        /// <para>如果 disposing 为 false 则此方法将只释放此 SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter 当前引用的所有非托管资源。</para> 
        /// </remarks>  
        [HandleProcessCorruptedStateExceptions]
        protected unsafe virtual void Dispose(bool disposing)
        {
            // When disposing is true the call goes through DisposeManaged, otherwise it calls Free
            // directly; either way the native structure is released.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                Free();
            }
        }
        /// <remarks>
        /// <para>释放当前实例时调用该函数释放内存</para> 
        /// </remarks>  
        private void DisposeManaged()
        {
            Free();
        }
        /// <summary>
        /// <para>释放内存</para> 
        /// </summary>
        private unsafe void Free()
        {
            // Releases the structure's contents and then the structure itself, in that order, then
            // clears the pointer so a second call does nothing.
            if (m_EventTableInfo != null)
            {
                GeoCore.UGLinearReference._EventsTableInfo* pTemp = m_EventTableInfo;
                UGLocatingInfoNative.UGC__EventsTableInfo_Free(pTemp);
                UGLocatingInfoNative.Delete(pTemp);
                m_EventTableInfo = null;
            }
        }
        #endregion
        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        public unsafe RouteEventsParameter(RouteEventsParameter routeEventsParameter)
        {
            // A source whose native structure is already freed yields a fresh structure with count
            // 1 and no event dataset.
            if (routeEventsParameter.m_EventTableInfo == null)
            {
                m_EventTableInfo = UGLocatingInfoNative.New_UGC__EventsTableInfo();              
                m_eventDataset = null;
                m_EventTableInfo->m_nCount = 1;
            }
            else
            {
                // Each instance allocates its own native structure, so disposing one does not
                // release the other's; the event dataset reference, however, is shared with the
                // source.
                m_EventTableInfo = UGLocatingInfoNative.New_UGC__EventsTableInfo();
                if (routeEventsParameter.m_EventTableInfo != null)
                {
                    UGLocatingInfoNative.UGC__EventsTableInfo_Copy(m_EventTableInfo, routeEventsParameter.m_EventTableInfo);
                }
                m_eventDataset = null;
                if (routeEventsParameter.m_eventDataset != null)
                {
                    m_eventDataset = routeEventsParameter.m_eventDataset;
                }
                // The count is set explicitly from the source after the native copy call.
                m_EventTableInfo->m_nCount = routeEventsParameter.m_EventTableInfo->m_nCount;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public unsafe RouteEventsParameter()
        {
            // A new parameter starts with its own native structure, count 1 and no event dataset.
            m_EventTableInfo = UGLocatingInfoNative.New_UGC__EventsTableInfo();          
            m_eventDataset = null;
            m_EventTableInfo->m_nCount = 1;
        }  
        private unsafe GeoCore.UGLinearReference._EventsTableInfo* m_EventTableInfo;   
        /// <summary>
        /// Managed reference only; the property setter stores it without validation or any native
        /// update.
        /// </summary>
        private DatasetVector m_eventDataset;

        /// <summary>
        /// 返回失败结果的事件表对象
        /// </summary>
        public DatasetVector EventDataset
        {
            get
            {
                return m_eventDataset;
            }
            set
            {
                m_eventDataset = value;
            }
        }
              
    }
}
