/*
 * Keeps a managed SpatialIndexInfo reference alongside the inherited native block
 * m_pUGImportParams. It exposes that reference together with a flag that is read through bxz and
 * written through bxy. Reset copies native state through ccy and the base Reset, then shares the
 * other object's SpatialIndexInfo instance. The reference is dropped by ClearHandle and by
 * disposal. Disposal with disposing true throws InvalidOperationException when m_isDisposable is
 * false, but the base disposal still runs.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class ImportSettingTEMSTextLabels : ImportSetting {
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingTEMSTextLabels importSettingTEMSTextLabels) {
            UGC.UGTemsTextLabelsImportParams* pUGImportParams = (UGC.UGTemsTextLabelsImportParams*) importSettingTEMSTextLabels.m_pUGImportParams;
            UGC.UGTemsTextLabelsImportParams* pSource = (UGC.UGTemsTextLabelsImportParams*) this.m_pUGImportParams;
            Module1.ccy(pSource, pUGImportParams);
            base.Reset(importSettingTEMSTextLabels);
            // Goes through both properties, so the argument's getter or this object's setter
            // throws ObjectDisposedException if the matching native block is null. Afterwards both
            // objects hold the same SpatialIndexInfo instance.
            this.SpatialIndex = importSettingTEMSTextLabels.SpatialIndex;
        }

        internal override void ClearHandle() {
            // The null check only skips a redundant assignment. The field ends up null either way.
            if (this.m_spatialIndexInfo != null) {
                this.m_spatialIndexInfo = null;
            }
            base.ClearHandle();
        }

        /// <summary>
        /// Used on the disposing path. A non-disposable object throws here instead of releasing its
        /// reference.
        /// </summary>
        private void CheckAndReleaseSpatialIndex() {
            if (!this.m_isDisposable) {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.ReleaseSpatialIndex();
        }

        /// <summary>
        /// Non-throwing variant. A non-disposable object keeps its reference, and nothing happens.
        /// </summary>
        private void ReleaseSpatialIndex() {
            if (this.m_isDisposable && (this.m_spatialIndexInfo != null)) {
                this.m_spatialIndexInfo = null;
            }
        }

        public unsafe SpatialIndexInfo SpatialIndex {
            get {
                if (this.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingTEMSTextLabels", RS.GetString(RS.HasDisposed));
                }
                return this.m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingTEMSTextLabels", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        public unsafe bool IsImportEmptyDataset {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingTEMSTextLabels", RS.GetString(RS.HasDisposed));
                }
                byte isImportEmpty;
                // Any nonzero result from bxz reads as true.
                if (Module1.bxz(pImportParams) == 0) {
                    isImportEmpty = 0;
                } else {
                    isImportEmpty = 1;
                }
                return (isImportEmpty != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingTEMSTextLabels", RS.GetString(RS.HasDisposed));
                }
                // True is written through bxy as 1 and false as 0.
                byte isImportEmpty = value ? ((byte) 1) : ((byte) 0);
                Module1.bxy(pImportParams, isImportEmpty);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing true, the finally makes base.Dispose(true) run even if
            // CheckAndReleaseSpatialIndex throws. The InvalidOperationException then propagates to
            // the caller.
            if (disposing) {
                try {
                    this.CheckAndReleaseSpatialIndex();
                }
                finally {
                    base.Dispose(true);
                }
                return;
            }
            // The disposing-false path uses the release that never throws, then always calls
            // base.Dispose(false).
            try {
                this.ReleaseSpatialIndex();
            }
            finally {
                base.Dispose(false);
            }
        }
    }
}
