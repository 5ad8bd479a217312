/*
 * Keeps CSV direct-import settings. Flags such as FirstRowIsField and IsImportEmptyDataset live in
 * the native block behind m_pUGImportParams, while the spatial index is a managed SpatialIndexInfo
 * held in a field. Reset takes over a source in three steps: Module1.byg on both native blocks,
 * then base.Reset, then the spatial index reference. ClearHandle and the dispose methods drop that
 * reference before handing over to the base class. An explicit dispose of a setting whose
 * m_isDisposable is false throws InvalidOperationException, though base.Dispose(true) still runs
 * from the finally block.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// CSV直接导入参数。
    /// </summary>
    public unsafe partial class ImportSettingCSV : ImportSetting
    {
        /// <summary>
        /// This value is not part of the native block, so Reset has to carry it across by hand.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingCSV importSettingCSV)
        {
            global::Module1.byg(((UGC.UGCSVImportParams*)m_pUGImportParams), ((UGC.UGCSVImportParams*)(importSettingCSV.m_pUGImportParams)));
            base.Reset(importSettingCSV);
            // The setter stores the reference, so after Reset both settings share one
            // SpatialIndexInfo instance and changes made through either are seen by both. The
            // setter throws if this object's native block is already gone.
            SpatialIndex = importSettingCSV.SpatialIndex;
        }

        /// <summary>
        /// Clears the spatial index reference whatever m_isDisposable says, unlike
        /// DisposeDependency, then leaves the rest to base.ClearHandle.
        /// </summary>
        internal override void ClearHandle()
        {
            if (m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }

            base.ClearHandle();
        }

        /// <summary>
        /// Internal switch passed to Module1.byb as 1 or 0; like the public properties, it fails
        /// once the object is disposed.
        /// </summary>
        internal unsafe void SetHasTargetFieldInfosByUse([MarshalAs(UnmanagedType.U1)]bool bIsUse)
        {
            UGC.UGImportParams* p = m_pUGImportParams;
            if (p == null)
                throw new ObjectDisposedException("ImportSettingCSV", RS.GetString(RS.HasDisposed));

            global::Module1.byb(((UGC.UGCSVImportParams*)p), (byte)(bIsUse? 1 : 0));
        }

        private void DisposeManagedResource()
        {
            // This check comes before DisposeDependency, so a non-disposable setting keeps its
            // spatial index. The exception then leaves through Dispose, whose finally block still
            // calls base.Dispose(true).
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            DisposeDependency();
        }

        private void DisposeDependency()
        {
            // Repeats the m_isDisposable test because the finalizer path in Dispose calls this
            // method directly.
            if (m_isDisposable && m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
        }

        public unsafe bool FirstRowIsField
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingCSV", RS.GetString(RS.HasDisposed));

                return global::Module1.byf(((UGC.UGCSVImportParams*)p)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingCSV", RS.GetString(RS.HasDisposed));

                global::Module1.bye(((UGC.UGCSVImportParams*)p), (byte)(value ? 1 : 0));
            }
        }

        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                // The index itself is managed, but the native pointer still decides whether the
                // object counts as disposed.
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingCSV", RS.GetString(RS.HasDisposed));
                }
                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingCSV", RS.GetString(RS.HasDisposed));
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
                    throw new ObjectDisposedException("ImportSettingCSV", RS.GetString(RS.HasDisposed));

                return global::Module1.bxz(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingCSV", RS.GetString(RS.HasDisposed));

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
                // The finalizer path skips DisposeManagedResource, so a non-disposable setting
                // does not throw here; DisposeDependency simply leaves its reference in place.
                try
                {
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
