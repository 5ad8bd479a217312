/*
 * Holds the options for importing TEMS building vector data. Whether empty datasets are imported
 * lives in the native parameter block at m_pUGImportParams, while the spatial index settings live
 * only in the managed field m_spatialIndexInfo. Reset must therefore copy both: the native block
 * first, then the base state, then the SpatialIndex reference. ClearHandle drops that reference
 * before the base clears the handle, and the dispose paths drop it when m_isDisposable is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
	/// <summary>
	/// 导入TEMS（Third Generation Electronic Map System）大容量建筑物矢量数据的设置类。
	/// </summary>
	public partial class ImportSettingTEMSBuildingVector : ImportSetting
	{
        /// <summary>
        /// Null until SpatialIndex is set or Reset copies one in.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo = null;
        /// <summary>
        /// 复制ImportSettingTEMSBuildingVector中的属性
        /// </summary>
        /// <param name="importSettingTEMSBuildingVector">ImportSettingTEMSBuildingVector</param>
        internal unsafe void Reset(ImportSettingTEMSBuildingVector importSettingTEMSBuildingVector)
        {
            //重置新属性，因为Reset(ImportSetting)中调用的是ImportSetting的方法，重置派生类的属性应该重写该方法，具体情况下见导出类
            IntPtr pDestination = (IntPtr)m_pUGImportParams;
            IntPtr pSource = (IntPtr)importSettingTEMSBuildingVector.m_pUGImportParams;
            UGCImportSettingTEMSBuildingVectorNative.UGC_CopyImportSettingTEMSBuildingVector(pDestination, pSource);

            base.Reset(importSettingTEMSBuildingVector);

            // Shares the source's SpatialIndexInfo object rather than copying it, so later changes
            // to that object show through both settings. The source getter throws if the source's
            // native pointer is zero.
            SpatialIndex = importSettingTEMSBuildingVector.SpatialIndex;
        }
        internal override void ClearHandle()
        {
            if (m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
            base.ClearHandle();
        }

        /// <summary>
        /// On the disposing path, DisposeManaged throws when m_isDisposable is false, but the
        /// finally block still calls base.Dispose(true) before the exception leaves. The finalizer
        /// path never throws here and always reaches base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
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
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);

                }
            }
        }
        private void DisposeManaged()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));

            }
            else
            {
                DisposeUnmanaged();
            }
        }

        private void DisposeUnmanaged()
        {
            // The managed reference is dropped only when m_isDisposable is set; otherwise it is
            // left in place.
            if (m_isDisposable)
            {
                if (m_spatialIndexInfo != null)
                {
                    m_spatialIndexInfo = null;
                }
            }
        }

        /// <summary>
        /// 获取导入后创建空间索引的类型。
        /// </summary>
        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if ((IntPtr)m_pUGImportParams == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingTEMSBuildingVector", RS.GetString(RS.HasDisposed));
                }
                // Returns the stored reference itself, which is null until a value is set.
                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingTEMSBuildingVector", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        /// <summary>
        /// 设置或获取是否导入空的数据集
        /// </summary>
        public unsafe bool IsImportEmptyDataset
        {
            get
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingTEMSBuildingVector", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native value collapses to 1 and reads as true.
                byte importEmptyDataset = UGCImportSettingTEMSBuildingVectorNative.UGC_GetUGCTEMSBldngVctrImportParams_isEmptyDataset(t) == 0 ? (byte)0 : (byte)1;
                return (importEmptyDataset != 0);
            }
            set
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingTEMSBuildingVector", RS.GetString(RS.HasDisposed));
                }
                // Writes 1 or 0, which the getter reads back as the same boolean.
                UGCImportSettingTEMSBuildingVectorNative.UGC_SetUGCTEMSBldngVctrImportParams_isEmptyDataset(t, value ? (byte)1 : (byte)0);
            }
        }
	}
}
