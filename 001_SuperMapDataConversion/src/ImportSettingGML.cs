/*
 * Wraps GML direct-import settings around the native block behind m_pUGImportParams, with the
 * spatial index kept as a managed SpatialIndexInfo reference. Reset applies a source through
 * Module1.cac, then base.Reset, then the SpatialIndex assignment. Disposal drops the spatial index
 * reference before base.Dispose runs from a finally block.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// GML直接导入参数。
    /// </summary>
    public unsafe partial class ImportSettingGML : ImportSetting
    {
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingGML importSettingGML)
        {
            global::Module1.cac(((UGC.UGGMLImportParams*)m_pUGImportParams), ((UGC.UGGMLImportParams*)(importSettingGML.m_pUGImportParams)));
            base.Reset(importSettingGML);
            // The source's SpatialIndex is assigned last, after the native block and the base
            // state have been applied.
            SpatialIndex = importSettingGML.SpatialIndex;
        }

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
            // A non-disposable setting refuses an explicit dispose here with
            // ObjectDisposedException and keeps its spatial index reference; base.Dispose(true)
            // still runs from the finally block in Dispose.
            if (!m_isDisposable)
            {
                throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.CannotDispose));
            }
            DisposeDependency();
        }

        private void DisposeDependency()
        {
            // Also reached from the finalizer path, so it checks m_isDisposable on its own.
            if (m_isDisposable && m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
        }

        public unsafe bool IsImportEmptyDataset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingGML", RS.GetString(RS.HasDisposed));

                // Any nonzero byte reads as true; the setter writes 1 or 0.
                return global::Module1.bxz(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingGML", RS.GetString(RS.HasDisposed));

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
