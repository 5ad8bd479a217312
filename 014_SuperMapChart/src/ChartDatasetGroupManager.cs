/*
 * Static holder for progress reporting shared by all chart groups, plus a datasource guard.
 * Handlers added to Stepped live in one static delegate, so they receive every OnStepped call in
 * the process, with a null sender. CheckDatasource validates a datasource in a fixed order before
 * it is used natively.
 */
using System;
using System.Text;
using SuperMap.Data;
using SuperMap.Chart;
using System.Collections.Generic;
using UGC;

namespace SuperMap.Chart
{
    /// <summary>
    /// <para type="description">海图数据集分组管理类。</para>
    /// <para type="description">海图数据集分组管理类  SuperMap.Chart.ChartDatasetGroupManager  是管理 SuperMap.Chart.ChartDatasetGroup  的类。它涵盖了海图数据集分组的创建、打开、管理、修改、移除、关闭等功能。</para>
    /// </summary>
    public static class ChartDatasetGroupManager
    {
        private static SteppedEventHandler m_stepped;

        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }

        /// <summary>
        /// 执行 Stepped 事件集合,执行进度条
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
            }
        }

        /// <summary>
        /// The order of checks matters: the null check comes before reading ugcHandle, and the
        /// handle check comes before passing it to native code. A datasource whose engine type is
        /// reported as 0 is rejected as unsupported.
        /// </summary>
        private static unsafe void CheckDatasource(SuperMap.Data.Datasource datasource)
        {
            if (datasource == null)
            {
                throw new ArgumentNullException("datasource", RS.GetString(RS.ArgumentIsNull));
            }

            if (datasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("datasource", RS.GetString(RS.HasDisposed));
            }

            if (DataConnectionBase.ugcGetEngineType(DataConnectionBase.ugcGetDataSourceConnectionInfo((UGC.UGDataSource*)datasource.ugcHandle)) == 0)
            {
                throw new ObjectsRuntimeException(RS.GetString(RS.UnsupportedEngineType));
            }
        }
    }
}
