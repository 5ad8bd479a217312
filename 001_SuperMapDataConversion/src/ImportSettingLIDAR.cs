/*
 * Keeps the settings for a LAS/LAZ import. IsAttributeIgnored and IsImportAs3D are stored in the
 * native block behind m_pUGImportParams, the latter through a cast to the Lidar parameter type.
 * SpatialIndex is a managed SpatialIndexInfo reference. Reset applies the source's native block
 * through Module1.cau, then base.Reset, then the source's spatial index reference, which both
 * objects then share. An explicit dispose of a non-disposable setting throws
 * InvalidOperationException, while the finalizer path clears the spatial index only when
 * m_isDisposable is set. In both cases, base.Dispose runs from a finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// LAS/LAZ直接导入参数类。
    /// </summary>
    public unsafe partial class ImportSettingLIDAR : ImportSetting
    {
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingLIDAR importSettingLIDAR)
        {
            global::Module1.cau(((UGC.UGLidarImportParams*)m_pUGImportParams), ((UGC.UGLidarImportParams*)(importSettingLIDAR.m_pUGImportParams)));
            base.Reset(importSettingLIDAR);
            // Runs last and needs this object to be live, because the setter throws once
            // m_pUGImportParams is null.
            SpatialIndex = importSettingLIDAR.SpatialIndex;
        }
        internal override void ClearHandle()
        {
            // Cleared whatever m_isDisposable says, before base.ClearHandle runs.
            if (m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }

            base.ClearHandle();
        }
        private void DisposeManagedResource()
        {
            if (!m_isDisposable)
            {
                // Disposal is refused before DisposeDependency, so the spatial index reference
                // survives a refused dispose.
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

        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingLIDAR", RS.GetString(RS.HasDisposed));
                }
                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingLIDAR", RS.GetString(RS.HasDisposed));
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
                    throw new ObjectDisposedException("ImportSettingLIDAR", RS.GetString(RS.HasDisposed));

                // Uses the same base-pointer Module1 calls as the other settings here with this
                // property; any nonzero value reads as true.
                return global::Module1.bxv(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingLIDAR", RS.GetString(RS.HasDisposed));

                global::Module1.bxu(p, (byte)(value ? 1 : 0));
            }
        }

        public unsafe bool IsImportAs3D
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingLIDAR", RS.GetString(RS.HasDisposed));

                // Unlike IsAttributeIgnored, this flag needs the Lidar parameter type, so the
                // pointer is cast before Module1.cax and caw.
                return global::Module1.cax(((UGC.UGLidarImportParams*)p)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingLIDAR", RS.GetString(RS.HasDisposed));

                global::Module1.caw(((UGC.UGLidarImportParams*)p), (byte)(value ? 1 : 0));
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
                    // No disposability exception is raised on this path; DisposeDependency clears
                    // the reference only for a disposable setting.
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
