/*
 * Chart group for editing S-57 data, built by ChartDatasetGroup.CreateInstance with a GCHandle,
 * like S57DatasetGroup. Each member that reaches native code first reads the native edit-group
 * pointer and throws ObjectDisposedException when it is null; teardown sets that pointer to null,
 * so any use after Dispose fails this way. Through the pointer the class reads and writes the cell
 * information, reports the largest feature record ID and generates new feature IDs, while the
 * obsolete Validate always throws. Progress handlers work the same way as in S57DatasetGroup.
 */
using System;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using System.ComponentModel;
using UGC;
using SuperMap.Data;
using SuperMap.Chart;



namespace SuperMap.Chart
{
    /// <summary>
    /// <para type="description">S-57海图编辑数据集分组类。</para>
    /// <para type="description">S-57海图编辑数据集分组 S-57 海图编辑数据集分组，提供了对 S-57 数据进行编辑时最直接的访问接口。 S-57 海图编辑数据集分组类可用于对 S-57 数据的海图进行编辑操作。</para>
    /// <para type="description">编辑功能用于检查数据集分组的合法性。对 S-57 海图编辑数据集分组的操作不会直接作用于 S-57 数据集，必须通过提交事务的方式才能保证对海图数据的编辑操作实现真正保存。</para>
    /// </summary>
    public class S57EditDatasetGroup : ChartDatasetGroup
    {
        /// <summary>
        /// Both teardown helpers set this to null, and every native-facing member tests it for null
        /// to detect a disposed group.
        /// </summary>
        private unsafe UGC.UGS57EditDatasetGroup* m_pUGS57EditGroup;

        internal GCHandle m_selfHandle;
        internal SteppedEventHandler m_stepped;

        /// <summary>
        /// Fires with this group as sender; nothing happens when no handler is attached.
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
        /// The pointer is cleared before the handle is freed, so the group already reads as
        /// disposed even if Free throws.
        /// </summary>
        private unsafe void S57EditDatasetGroupDtor()
        {
            this.m_pUGS57EditGroup = null;
            this.m_selfHandle.Free();
        }

        private unsafe void S57EditDatasetGroupDtorInternal()
        {
            this.m_pUGS57EditGroup = null;
            this.m_selfHandle.Free();
        }
        #endregion

        #region 属性
        /// <summary>
        /// <para type="description">由  SuperMap.Chart.S57CellInformation  类指定的 S-57 海图数据集分组单元格信息。</para>
        /// </summary>
        public unsafe S57CellInformation CellInformation
        {
            get
            {
                UGS57EditDatasetGroup* tmpHandle = this.m_pUGS57EditGroup; //用于防止多线程问题,引发异常 
                if (tmpHandle == null)
                {
                    throw new ObjectDisposedException("S57EditDatasetGroup", RS.GetString(RS.HasDisposed));
                }

                // Each read builds a new S57CellInformation wrapper, so two reads give two
                // distinct objects.
                return new S57CellInformation(DataConnectionBase.getS57EditCellInfo(tmpHandle), false);
            }
            set
            {
                // Checks run in the order disposed group, null value, disposed value; the name
                // sync and the native write follow only after all three pass.
                if (m_pUGS57EditGroup == null)
                {
                    throw new ObjectDisposedException("S57EditDatasetGroup", RS.GetString(RS.HasDisposed));
                }

                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }

                // The dataset group is renamed to the cell name only when the two differ, before
                // the native cell info is written. For example, a group named "A" given a cell
                // named "B" becomes "B", while a group named "B" given "B" is left untouched.
                if (m_datasetGroup.Name.CompareTo(value.CellName) != 0)
                {
                    m_datasetGroup.Name = value.CellName;
                }
                DataConnectionBase.setS57EditCellInfo(m_pUGS57EditGroup, value.ugcHandle);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// <para type="description">获取最大的要素记录标识码。</para>
        /// </summary>
        /// <returns>最大的要素记录标识码</returns>
        public unsafe ushort GetFIDS()
        {
            UGS57EditDatasetGroup* tmpHandle = this.m_pUGS57EditGroup; //用于防止多线程问题,引发异常

            if (tmpHandle == null)
            {
                throw new ObjectDisposedException("S57EditDatasetGroup", RS.GetString(RS.HasDisposed));
            }

            // The native result is narrowed to ushort by this cast.
            return (ushort)DataConnectionBase.ugcGetS57EditDatasetGroupFIDS(tmpHandle);
        }

        /// <summary>
        /// <para type="description">检查海图数据集分组的合法性。若参数 isShowProgress 设置为 true，则需要设置 Stepped 事件才能显示检查进度。</para>
        /// </summary>
        /// <param name="parameter">海图数据检查参数。</param>
        /// <param name="isShowProgress">是否显示检查进度。假如为true，则需要设置 Stepped 事件才能显示检查进度，否则不显示检查进度。</param>
        /// <returns>海图空间数据或非空间数据的检查结果。未检查到错误则返回一个大小为0的检查结果（ SuperMap.Chart.ChartValidateResult ）数组。</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public ChartValidateResult[] Validate(ChartValidateParameter parameter, bool isShowProgress)
        {
            // Throws ObjectsRuntimeException on every call without reading either argument.
            throw new ObjectsRuntimeException(@"No longer support this interface");
        }

        /// <summary>
        /// <para type="description">自动生成一个唯一标识码。</para>
        /// </summary>   
        /// <returns>生成新的唯一标识码</returns>
        public unsafe Int64 GetUniqueFeatureID()
        {
            UGS57EditDatasetGroup* tmpHandle = this.m_pUGS57EditGroup; //用于防止多线程问题,引发异常
            if (tmpHandle == null)
            {
                throw new ObjectDisposedException("S57EditDatasetGroup", RS.GetString(RS.HasDisposed));
            }

            uint tmpFeatureID;
            // The native call returns an unsigned ID; 0 counts as failure and throws, and any
            // other value is widened to Int64. For example, 4294967295 comes back as 4294967295,
            // never as a negative number.
            tmpFeatureID = DataConnectionBase.ugcCreateNewFeatureRecordID(tmpHandle);
            if (tmpFeatureID == 0)
            {
                throw new ObjectsRuntimeException("Generating Feature Record ID is failed.");
            }
            return tmpFeatureID;
        }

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
                // As in S57DatasetGroup, emptying the list, including a removal from an already
                // empty list, clears the native progress callback for this group's handle.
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
            // The try/finally makes the base teardown run even if releasing this group's handle
            // throws.
            if (disposing)
            {
                try
                {
                    S57EditDatasetGroupDtor();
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
                    S57EditDatasetGroupDtorInternal();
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
