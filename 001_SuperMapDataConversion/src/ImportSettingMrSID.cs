/*
 * Wraps the inherited native parameter block m_pUGImportParams and exposes three settings on it:
 * ignore mode, band handling and import mode. Each is read and written through Module1 calls, with
 * the pointer cast to UGRasterImportParams or used as UGImportParams. Constructors run Initialize
 * first, then set the source path and a target or copy another instance through Reset, and a
 * finally block disposes the new object when a step throws. Each property throws
 * ObjectDisposedException on a null pointer before any native call. MultiBandImportMode is the
 * only setting built from two native flags, and it uses a fixed order of reads and writes.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class ImportSettingMrSID : ImportSetting {
        /// <summary>
        /// If any step throws before success is set, the finally block disposes the partly built
        /// object so the native block is not leaked.
        /// </summary>
        public ImportSettingMrSID(string sourceFilePath, Datasource targetDatasource) : base() {
            bool success = false;
            try {
                this.Initialize();
                base.SourceFilePath = sourceFilePath;
                base.TargetDatasource = targetDatasource;
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Uses the same guarded pattern as the Datasource overload, with the target given as
        /// connection info.
        /// </summary>
        public ImportSettingMrSID(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) : base() {
            bool success = false;
            try {
                this.Initialize();
                base.SourceFilePath = sourceFilePath;
                base.TargetDatasourceConnectionInfo = targetConnectionInfo;
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// A null or disposed source throws before Initialize. Success is still false in the
        /// finally, so base.Dispose(true) runs for this new object before the exception leaves.
        /// </summary>
        public unsafe ImportSettingMrSID(ImportSettingMrSID ImportSettingMrSID) : base() {
            bool success = false;
            try {
                if (ImportSettingMrSID == null) {
                    throw new ArgumentException("importSettingMrSID", RS.GetString(RS.ArgumentIsNull));
                }
                if (ImportSettingMrSID.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingMrSID", RS.GetString(RS.HasDisposed));
                }
                // Initialize must come before Reset, because Reset reads this object's
                // m_pUGImportParams.
                this.Initialize();
                this.Reset(ImportSettingMrSID);
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Runs Initialize only. The source path and target are left for the caller to set.
        /// </summary>
        public ImportSettingMrSID() : base() {
            bool success = false;
            try {
                this.Initialize();
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Callers must pass a live source, because Reset reads its m_pUGImportParams without the
        /// public copy constructor's checks. m_isDisposable is written after Reset, so the caller's
        /// value is the one that stays.
        /// </summary>
        internal ImportSettingMrSID(ImportSettingMrSID importSettingMrSID, [MarshalAs(UnmanagedType.U1)] bool isDisposable) : base() {
            bool success = false;
            try {
                this.Initialize();
                this.Reset(importSettingMrSID);
                base.m_isDisposable = isDisposable;
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Passes cbq this object's block first and the argument's block second, both cast to
        /// UGMrSIDImportParams, then calls the base Reset with the same argument.
        /// </summary>
        internal unsafe void Reset(ImportSettingMrSID importSettingMrSID) {
            UGC.UGMrSIDImportParams* pUGImportParams = (UGC.UGMrSIDImportParams*) importSettingMrSID.m_pUGImportParams;
            UGC.UGMrSIDImportParams* pSource = (UGC.UGMrSIDImportParams*) this.m_pUGImportParams;
            Module1.cbq(pSource, pUGImportParams);
            base.Reset(importSettingMrSID);
        }

        /// <summary>
        /// The getter can report all three modes, and the setter accepts all three.
        /// </summary>
        public unsafe IgnoreMode IgnoreMode {
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                // IgnoreSignal and IgnoreBorder map across directly. Any other native value reads
                // as IgnoreNone.
                UGC.UGRasterImportParams.IgnoreMode ignoreMode = Module1.bxc((UGC.UGRasterImportParams*) pImportParams);
                if (ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IgnoreSignal) {
                    return IgnoreMode.IgnoreSignal;
                }
                if (ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IgnoreBorder) {
                    return IgnoreMode.IgnoreBorder;
                }
                return IgnoreMode.IgnoreNone;
            }
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams* pRasterParams = (UGC.UGRasterImportParams*) this.m_pUGImportParams;
                switch (value) {
                    case IgnoreMode.IgnoreSignal:
                        Module1.bxb(pRasterParams, UGC.UGRasterImportParams.IgnoreMode.IgnoreSignal);
                        return;

                    case IgnoreMode.IgnoreNone:
                        Module1.bxb(pRasterParams, UGC.UGRasterImportParams.IgnoreMode.IgnoreNone);
                        return;

                    case IgnoreMode.IgnoreBorder:
                        Module1.bxb(pRasterParams, UGC.UGRasterImportParams.IgnoreMode.IgnoreBorder);
                        return;
                }
                // Reached only for a value outside the three cases, such as (IgnoreMode)7. Nothing
                // is written, and the exception carries the raw integer.
                throw new InvalidEnumArgumentException("value", (int) value, typeof(IgnoreMode));
            }
        }

        public unsafe MultiBandImportMode MultiBandImportMode {
            get {
                byte isComposite;
                byte isMultiBand;
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("importSettingMrSID", RS.GetString(RS.HasDisposed));
                }
                // Each flag is first reduced to 0 or 1. The flag from bxn is tested before the
                // flag from bxp, so when both are nonzero the result is Composite. Only both zero
                // gives SingleBand.
                if (Module1.bxn((UGC.UGRasterImportParams*) pImportParams) == 0) {
                    isComposite = 0;
                } else {
                    isComposite = 1;
                }
                if (Module1.bxp((UGC.UGRasterImportParams*) pImportParams) == 0) {
                    isMultiBand = 0;
                } else {
                    isMultiBand = 1;
                }
                if (isComposite != 0) {
                    return MultiBandImportMode.Composite;
                }
                if (isMultiBand != 0) {
                    return MultiBandImportMode.MultiBand;
                }
                return MultiBandImportMode.SingleBand;
            }
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("importSettingMrSID", RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams* pRasterParams = (UGC.UGRasterImportParams*) this.m_pUGImportParams;
                // SingleBand writes 0 through both bxm and bxo. MultiBand writes 0 through bxm,
                // then 1 through bxo. Composite writes 0 through bxo, then 1 through bxm. In each
                // case the 0 is written before the 1, and at most one of the two calls writes 1.
                switch (value) {
                    case MultiBandImportMode.SingleBand:
                        Module1.bxm(pRasterParams, 0);
                        Module1.bxo(pRasterParams, 0);
                        return;

                    case MultiBandImportMode.MultiBand:
                        Module1.bxm(pRasterParams, 0);
                        Module1.bxo(pRasterParams, 1);
                        return;

                    case MultiBandImportMode.Composite:
                        Module1.bxo(pRasterParams, 0);
                        Module1.bxm(pRasterParams, 1);
                        return;
                }
                // An undefined value writes neither flag and throws with its raw integer.
                throw new InvalidEnumArgumentException("value", (int) value, typeof(MultiBandImportMode));
            }
        }

        /// <summary>
        /// True only while the native import mode is Grid; setting false stores Raster (image), so
        /// any other mode held before also reads back as false.
        /// </summary>
        public unsafe bool ImportingAsGrid {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingMrSID", RS.GetString(RS.HasDisposed));
                }
                // The integer result of bxf is compared with the integer value of ImportMode.Grid.
                // Any other stored mode reads as false.
                return (Module1.bxf(pImportParams) == (int) UGC.UGImportParams.ImportMode.Grid);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingMrSID", RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.ImportMode importMode = UGC.UGImportParams.ImportMode.Raster;
                // The conditional overwrites the starting Raster, so bxe receives the integer
                // value of either Grid or Raster, chosen from value alone.
                importMode = value ? UGC.UGImportParams.ImportMode.Grid : UGC.UGImportParams.ImportMode.Raster;
                Module1.bxe(pImportParams, (int) importMode);
            }
        }
    }
}
