/*
 * Carries the settings for a vector FileGDB import. IsAttributeIgnored and IsImportEmptyDataset
 * are kept in the native block behind m_pUGImportParams, through Module1 calls that take the base
 * parameter pointer. SpatialIndex is a managed SpatialIndexInfo reference held alongside. Reset
 * brings over the source's native block through Module1.bzw, then the base state, then the spatial
 * index reference, which both objects then share. Explicit disposal requires m_isDisposable and
 * otherwise throws InvalidOperationException; on either path, base.Dispose still runs from a
 * finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{

    public unsafe partial class ImportSettingFileGDBVector : ImportSetting
    {
        private SpatialIndexInfo m_spatialIndexInfo;

        /// <summary>
        /// The parameter has the same name as the class, so inside this method
        /// ImportSettingFileGDBVector refers to the source object, not the type.
        /// </summary>
        internal unsafe void Reset(ImportSettingFileGDBVector ImportSettingFileGDBVector)
        {
            global::Module1.bzw(((UGC.UGGDBFVectorImportParams*)m_pUGImportParams), ((UGC.UGGDBFVectorImportParams*)(ImportSettingFileGDBVector.m_pUGImportParams)));

            base.Reset(ImportSettingFileGDBVector);
            // Assigns the source's reference, so both objects end up sharing one SpatialIndexInfo.
            SpatialIndex = ImportSettingFileGDBVector.SpatialIndex;
        }
        /// <summary>
        /// Drops the spatial index even for a non-disposable setting, then defers to
        /// base.ClearHandle.
        /// </summary>
        internal override void ClearHandle()
        {
            if (m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }

            base.ClearHandle();
        }

        private void DisposeManagedResource()
        {
            // Thrown before DisposeDependency, so the spatial index reference is kept when
            // disposal is refused.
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

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // true is the explicit-dispose path, which enforces m_isDisposable. false is the
            // finalizer path, which clears the reference only for a disposable setting and never
            // throws over that check.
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
                    DisposeDependency();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBVector", RS.GetString(RS.HasDisposed));
                }
                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBVector", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        public unsafe bool IsAttributeIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSetingGDBFVector", RS.GetString(RS.HasDisposed));

                // Module1.bxv and bxu take the base parameter pointer, so no cast to the FileGDB
                // type is needed; any nonzero byte reads as true.
                return global::Module1.bxv(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSetingGDBFVector", RS.GetString(RS.HasDisposed));

                global::Module1.bxu(p, (byte)(value ? 1 : 0));
            }
        }

        public unsafe bool IsImportEmptyDataset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingFileGDBVector", RS.GetString(RS.HasDisposed));

                return global::Module1.bxz(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingFileGDBVector", RS.GetString(RS.HasDisposed));

                global::Module1.bxy(p, (byte)(value ? 1 : 0));
            }
        }
    }
}
