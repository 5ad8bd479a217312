/*
 * Carries DGN direct-import settings. Whether text comes in as CAD text, and whether empty
 * datasets are imported, are stored in the native block behind m_pUGImportParams. The spatial
 * index is kept as a managed SpatialIndexInfo field. Reset takes a source's settings in this
 * order: Module1.byk, then base.Reset, then the spatial index reference. ClearHandle always drops
 * that reference, but DisposeDependency does so only when m_isDisposable is set. An explicit
 * dispose of a non-disposable setting throws InvalidOperationException, and base.Dispose(true)
 * still runs in the finally block.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// DGN直接导入参数。
    /// </summary>
    public unsafe partial class ImportSettingDGN : ImportSetting
    {
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingDGN importSettingDGN)
        {
            global::Module1.byk(((UGC.UGDGNImportParams*)m_pUGImportParams), ((UGC.UGDGNImportParams*)(importSettingDGN.m_pUGImportParams)));
            base.Reset(importSettingDGN);
            // Shares the source's SpatialIndexInfo instance instead of building a new one, since
            // the setter keeps the reference it is given.
            SpatialIndex = importSettingDGN.SpatialIndex;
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
        /// Throwing here leaves the spatial index reference in place; Dispose still calls
        /// base.Dispose(true) afterwards through its finally block.
        /// </summary>
        private void DisposeManagedResource()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            DisposeDependency();
        }

        private void DisposeDependency()
        {
            if (m_isDisposable && m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
        }

        /// <summary>
        /// 判断用户DGN直接数据导入时DGN文字是以单行文本还是以CAD文本的形式进行导入。
        /// </summary>
        public unsafe bool ImportingAsCAD
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingDGN", RS.GetString(RS.HasDisposed));

                // Only a stored value of exactly 1 from Module1.bxf reads as true; every other
                // value reads as false.
                return (global::Module1.bxf(p) == 1);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingDGN", RS.GetString(RS.HasDisposed));

                // The flag is stored as a text-mode code rather than a byte: true writes
                // ImportingAsCAD and false writes ImportingAsTT, each cast to int.
                if (value)
                {
                    global::Module1.bxe(p,(int)UGC.UGImportParams.ImportingTextAs.ImportingAsCAD);
                }
                else
                {
                    global::Module1.bxe(p,(int)UGC.UGImportParams.ImportingTextAs.ImportingAsTT);
                }
            }
        }

        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDGN", RS.GetString(RS.HasDisposed));
                }
                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDGN", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        public unsafe bool IsImportEmptyDataset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingDGN", RS.GetString(RS.HasDisposed));

                // Module1.bxz and bxy take the base parameter pointer without a cast, so this flag
                // is read and written the same way as in the other settings here that call them.
                return global::Module1.bxz(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingDGN", RS.GetString(RS.HasDisposed));

                global::Module1.bxy(p, (byte)(value ? 1 : 0));
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManagedResource();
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
                    // On the finalizer path, the m_isDisposable check inside DisposeDependency
                    // stands in for the exception, so finalization does not throw for a
                    // non-disposable setting.
                    DisposeDependency();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
