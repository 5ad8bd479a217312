/*
 * Chart group for S-57 data, built by ChartDatasetGroup.CreateInstance, which allocates
 * m_selfHandle to keep the object reachable. Progress handlers go into an instance delegate that
 * OnStepped fires with this group as sender; removing the last handler clears the native callback
 * tied to the handle. PrjCoordSys pushes a projection into the native group and then into its data
 * connection. Dispose frees the handle and then runs the base teardown in either case.
 */
using System;
using System.Text;
using System.Data;
using SuperMap.Data;
using SuperMap.Chart;
using System.Runtime.InteropServices;
using UGC;


namespace SuperMap.Chart
{
    /// <summary>
    /// <para type="description">S-57数据集分组类。</para>
    /// <para type="description">S-57 数据集分组 S57DatasetGroup 类可使用在海图制作和编辑中，同时也可用于海图应用的模块开发和利用。</para>
    /// <para type="description">S-57 数据集分组类可用于连接S-57海图数据库，S-57 数据集分组 S57DatasetGroup 类又主要用于实现 S-57 海图数据集的转换操作，如 S-57 到 S-63 的转换，S-57 到 SuperMap 的 UDB 格式的转换。</para>
	/// <para type="description">S-57 数据集分组 S57DatasetGroup 类用于实现 S-57 海图数据集的转换操作，如通过该类中的 SuperMap.Chart.S57DatasetGroup.IsValid(System.Boolean) 方法检查转换后的数据集分组的合法性，使用 SuperMap.Chart.S57DatasetGroup.Export(System.String) 方法导出数据集分组中的03CATALOG.031文件。</para>
    /// <para type="description">该类与编辑相关的设置功能部件支持对 S-57 数据集分组进行编辑与空间分析操作。
    ///	</para>
    /// </summary>
    public class S57DatasetGroup : ChartDatasetGroup
    {
        /// <summary>
        /// Allocated by CreateInstance and freed by both teardown helpers; its IntPtr identifies
        /// this group to the native progress callback.
        /// </summary>
        internal GCHandle m_selfHandle;
        internal SteppedEventHandler m_stepped;

        private unsafe UGC.UGS57DatasetGroup* m_pUGS57Group;

        internal unsafe UGC.UGS57DatasetGroup* ugcHandle
        {
            get
            {
                return m_pUGS57Group;
            }
        }

        /// <summary>
        /// The sender is this group, unlike the manager's static event, so a handler shared by
        /// several groups can tell them apart.
        /// </summary>
        internal void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        #region 构造函数和析构函数

        /// <summary>
        /// Both helpers only free the handle; after that, the object can be collected once no
        /// managed references to it remain.
        /// </summary>
        private unsafe void S57DatasetGroupDtor()
        {
            this.m_selfHandle.Free();
        }

        private unsafe void S57DatasetGroupDtorInternal()
        {
            this.m_selfHandle.Free();
        }

        #endregion

        #region 属性


        /// <summary>
        /// <para type="description">设置 S-57 数据集分组扩展系统信息对象的地理投影坐标系。</para>
        /// </summary>
        public unsafe SuperMap.Data.PrjCoordSys PrjCoordSys
        {
            // Write-only, as there is no getter. The checks run in the order disposed group, null
            // value, disposed projection, so each failure raises its own exception before any
            // native call.
            set
            {
                if (m_pUGChartDatasetGroup == null)
                {
                    throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
                }

                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }

                UGC.UGPrjCoordSys* tmpPrj = (UGC.UGPrjCoordSys*)value.ugcHandle;
                if (tmpPrj == null)
                {
                    throw new ObjectDisposedException("value->ugcHandle", RS.GetString(RS.HasDisposed));
                }

                // The projection is first stored on the native group and then applied to its data
                // connection by a call that receives no projection of its own, so this order is
                // kept.
                DataConnectionBase.setS57DatasetGroupPrjCoordSys(this.m_pUGS57Group, tmpPrj);

                DataConnectionBase.setS57DatasetGroupPrjCoordSysToDataConnection(this.m_pUGS57Group);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 执行 Stepped 事件集合,执行进度条
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                // The list is empty after removing the last handler, and also after a removal from
                // a list that was already empty, because Delegate.Remove then returns null. In
                // both cases the native callback for this group is cleared.
                if (m_stepped == null)
                {
                    IntPtr ptr = GCHandle.ToIntPtr(m_selfHandle);
                    DataConnectionBase.setSteppedEventCallBack(null, (void*)ptr);
                }
            }
        }
        #endregion
        #region 构造和析构

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        /// <summary>
        ///<para type="description">函数功能：释放资源。</para>
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // The try/finally makes the base teardown run even if freeing the handle throws.
            if (disposing)
            {
                try
                {
                    S57DatasetGroupDtor();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    S57DatasetGroupDtorInternal();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
