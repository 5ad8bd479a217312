/*
 * Adds DBF-specific behaviour to ImportSetting. It copies the native DBF parameters from another
 * setting, stores an import-empty-dataset flag in the native NoData byte, and keeps a spatial
 * index info that ClearHandle and disposal drop. Dispose(true) runs OnDispose, which refuses
 * settings not marked disposable, and Dispose(false) runs OnFinalize. In both cases the base
 * Dispose runs in a finally block.
 */
using System;
using SuperMap.Data;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingDBF : ImportSetting
    {
        private SpatialIndexInfo m_spatialIndexInfo;
        internal unsafe void Reset(ImportSettingDBF importSettingDBF)
        {
            // The DBF-specific native block is copied before base.Reset handles the shared part,
            // and both settings must still hold native parameters.
            UGC.UGDBFImportParams.CopyFrom((UGC.UGDBFImportParams*)this.m_pUGImportParams, (UGC.UGDBFImportParams*)importSettingDBF.m_pUGImportParams);
            base.Reset(importSettingDBF);
        }
        internal override void ClearHandle()
        {
            if (this.m_spatialIndexInfo != null)
            {
                this.m_spatialIndexInfo = null;
            }
            base.ClearHandle();
        }
        private void OnDispose()
        {
            // A setting created as non-disposable throws InvalidOperationException, but the
            // finally block in Dispose still calls base.Dispose(true) before the exception
            // propagates.
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.OnFinalize();
        }
        private void OnFinalize()
        {
            // On the finalizer path a non-disposable setting is skipped instead of throwing.
            if (this.m_isDisposable)
            {
                if (this.m_spatialIndexInfo != null)
                {
                    this.m_spatialIndexInfo = null;
                }
            }
        }
        public unsafe bool IsImportEmptyDataset
        {
            get
            {
                UGC.UGImportParams* pBaseParams = this.m_pUGImportParams;
                if (pBaseParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDBF", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero byte reads as true; the setter writes 1 or 0.
                return UGC.UGImportParams.GetNoData(pBaseParams) == 0 ? false : true;
            }
            set
            {
                UGC.UGImportParams* pBaseParams = this.m_pUGImportParams;
                if (pBaseParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingDBF", RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.SetNoData(pBaseParams, value ? (byte)1 : (byte)0);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose();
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
                    this.OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
