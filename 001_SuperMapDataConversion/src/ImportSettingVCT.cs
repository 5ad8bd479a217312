/*
 * Adds VCT-specific handling to ImportSetting. Reset copies the native VCT parameters from another
 * setting before the base copy, and IsImportEmptyDataset maps a bool onto the native NoData byte.
 * No extra managed state is kept, so ClearHandle and OnDispose add nothing beyond the base.
 */
using System;
using SuperMap.Data;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingVCT : ImportSetting
    {
        internal unsafe void Reset(ImportSettingVCT importSettingVCT)
        {
            // Both settings must still hold native parameters; the VCT block is copied before the
            // shared part.
            UGC.UGVCTImportParams.CopyFrom((UGC.UGVCTImportParams*)this.m_pUGImportParams, (UGC.UGVCTImportParams*)importSettingVCT.m_pUGImportParams);
            base.Reset(importSettingVCT);
        }
        internal override void ClearHandle()
        {
            base.ClearHandle();
        }
        private void OnDispose()
        {
        }
        public unsafe bool IsImportEmptyDataset
        {
            get
            {
                UGC.UGImportParams* pBaseParams = this.m_pUGImportParams;
                if (pBaseParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingVCT", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero byte reads as true; the setter writes 1 or 0.
                return UGC.UGImportParams.GetNoData(pBaseParams) == 0 ? false : true;
            }
            set
            {
                UGC.UGImportParams* pBaseParams = this.m_pUGImportParams;
                if (pBaseParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingVCT", RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.SetNoData(pBaseParams, value ? (byte)1 : (byte)0);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Dispose(true) runs the empty OnDispose inside a try so that base.Dispose(true) still
            // runs; Dispose(false) goes straight to the base.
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
                base.Dispose(false);
            }
        }
    }
}
