/*
 * Holds JP2 import settings in a native parameter block that m_pUGImportParams points to.
 * Construction follows the same pattern as the ECW settings: Initialize first, then assign or
 * copy, and dispose in the finally block if a step throws. Reset copies the native block with the
 * ECW copy helper, casting both pointers to UGECWImportParams, and then runs the base Reset.
 * IgnoreMode and ImportingAsGrid translate between public values and native fields and throw
 * ObjectDisposedException once the block is gone. No multi-band mode is exposed.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.Runtime.InteropServices;

	public class ImportSettingJP2 : ImportSetting {

        public ImportSettingJP2(string sourceFilePath, Datasource targetDatasource) {
            // success becomes true only after both assignments, so a throw from Initialize or a
            // setter leads to Dispose(true) before the exception propagates.
            bool success = false;
            try {
                Initialize();

                SourceFilePath = sourceFilePath;
                TargetDatasource = targetDatasource;

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }

        public ImportSettingJP2(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) {
            bool success = false;
            try {
                Initialize();

                this.SourceFilePath = sourceFilePath;
                this.TargetDatasourceConnectionInfo = targetConnectionInfo;

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }

        public unsafe ImportSettingJP2(ImportSettingJP2 importSettingJP2) {
            bool success = false;
            try {
                // Validation happens before Initialize, and a source with a null native block is
                // reported as disposed rather than copied.
                if (importSettingJP2 == null) {
                    throw new ArgumentException(RS.GetString(RS.ArgumentIsNull), "importSettingJP2");
                }
                if (importSettingJP2.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingJP2", RS.GetString(RS.HasDisposed));
                }

                Initialize();

                Reset(importSettingJP2);

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }

        public ImportSettingJP2() {
            bool success = false;
            try {
                Initialize();

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// No null or disposed check is made here, so the caller must pass a live instance.
        /// m_isDisposable is set last, after Reset.
        /// </summary>
        internal ImportSettingJP2(ImportSettingJP2 importSettingJP2, [MarshalAs(UnmanagedType.U1)] bool isDisposable) {
            bool success = false;
            try {
                Initialize();

                Reset(importSettingJP2);
                this.m_isDisposable = isDisposable;

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }

        internal unsafe void Reset(ImportSettingJP2 ImportSettingJP2) {
            // The source's native block is read through its pointer, so it must still be allocated
            // when Reset is called.
            CUtility.UGECWImportParamsCopy((UGC.UGECWImportParams*)this.m_pUGImportParams, (UGC.UGECWImportParams*)ImportSettingJP2.m_pUGImportParams);
            base.Reset(ImportSettingJP2);
        }

        public unsafe IgnoreMode IgnoreMode {
			
			get {
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null) {
					throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
				}

                // Only iggNoData and iggBorder map to their own public values. iggNothing and any
                // other native value read as IgnoreNone.
                UGC.UGRasterImportParams.IgnoreMode ignoreMode = CUtility.getUGIgnoreMode((UGC.UGRasterImportParams*)pUGImportParams);
				IgnoreMode result;
				if (ignoreMode == UGC.UGRasterImportParams.IgnoreMode.iggNoData) {
					result = IgnoreMode.IgnoreSignal;
				}
				else if (ignoreMode == UGC.UGRasterImportParams.IgnoreMode.iggBorder) {
					result = IgnoreMode.IgnoreBorder;
				}
				else {
					result = IgnoreMode.IgnoreNone;
				}
				return result;
			}

            set {
                UGC.UGRasterImportParams* pUGImportParams = (UGC.UGRasterImportParams*)this.m_pUGImportParams;
                if (pUGImportParams == null) {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }

                // IgnoreNone, IgnoreSignal and IgnoreBorder are accepted, and other values throw.
                switch (value) {
                    case IgnoreMode.IgnoreSignal:
                        CUtility.setUGIgnoreMode(pUGImportParams, UGC.UGRasterImportParams.IgnoreMode.iggNoData);
                        break;
                    case IgnoreMode.IgnoreNone:
                        CUtility.setUGIgnoreMode(pUGImportParams, UGC.UGRasterImportParams.IgnoreMode.iggNothing);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        CUtility.setUGIgnoreMode(pUGImportParams, UGC.UGRasterImportParams.IgnoreMode.iggBorder);
                        break;
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
			}
		}

        /// <summary>
        /// The getter tests whether the import mode field, which the setter writes, holds
        /// iptSaveAsGrid.
        /// </summary>
        public unsafe bool ImportingAsGrid {
			[return :MarshalAs(UnmanagedType.U1)]
			get {
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null) {
					throw new ObjectDisposedException("ImportSettingJP2", RS.GetString(RS.HasDisposed));
				}
				return (CUtility.getUGImportMode(pUGImportParams) == UGC.UGImportParams.ImportMode.iptSaveAsGrid);
			}

            [param: MarshalAs(UnmanagedType.U1)]
			set{
                UGC.UGImportParams.ImportMode importMode;
                UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingJP2", RS.GetString(RS.HasDisposed));
                }

                // False always stores iptSaveAsRaster and replaces whatever mode the block held,
                // so the getter then returns false.
                importMode = UGC.UGImportParams.ImportMode.iptSaveAsRaster;
                if (value) {
                    importMode = UGC.UGImportParams.ImportMode.iptSaveAsGrid;
                }
                CUtility.setUGImportMode(
                    pUGImportParams, importMode);
			}
		}
	}
}
