/*
 * Keeps the settings for an internal ENCS57 import. IsImportUpdateData lives in the native block
 * behind m_pUGImportParams, cast to the ENC parameter type. SpatialIndex is a managed reference
 * kept beside that block. Reset applies a source in the order Module1.bzu, base.Reset, then
 * SpatialIndex. The dispose methods and ClearHandle drop the spatial index reference before the
 * base class runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    internal unsafe partial class ImportSettingENCS57 : ImportSetting
    {
        /// <summary>
        /// Only ever set through SpatialIndex or cleared to null; nothing in this class creates
        /// one.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingENCS57 importSettingENCS57)
        {
            global::Module1.bzu(((UGC.UGENCImportParams*)m_pUGImportParams), ((UGC.UGENCImportParams*)(importSettingENCS57.m_pUGImportParams)));
            base.Reset(importSettingENCS57);
            // The setter stores the reference, so afterwards both settings hold the same
            // SpatialIndexInfo object; the setter throws first if this object is disposed.
            SpatialIndex = importSettingENCS57.SpatialIndex;
        }

        internal override void ClearHandle()
        {
            // Runs regardless of m_isDisposable, unlike DisposeDependency.
            if (m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
            base.ClearHandle();
        }

        private void DisposeManagedResource()
        {
            // A setting created as non-disposable refuses an explicit dispose with
            // InvalidOperationException and keeps its spatial index.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            DisposeDependency();
        }

        private void DisposeDependency()
        {
            // Called directly from the finalizer path, so it repeats the disposability check
            // itself instead of relying on DisposeManagedResource.
            if (m_isDisposable && m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
        }

        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingENCS57", RS.GetString(RS.HasDisposed));
                }
                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingENCS57", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        public unsafe bool IsImportUpdateData
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingENCS57", RS.GetString(RS.HasDisposed));

                // Any nonzero byte from Module1.bzs reads as true; the setter writes 1 or 0
                // through Module1.bzt.
                return global::Module1.bzs(((UGC.UGENCImportParams*)p)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingENCS57", RS.GetString(RS.HasDisposed));

                global::Module1.bzt(((UGC.UGENCImportParams*)p), (byte)(value ? 1 : 0));
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // The base dispose runs in finally; for a setting owned by another object it throws
            // the same way before it frees anything, so the native parameters stay in place.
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
    }

}
