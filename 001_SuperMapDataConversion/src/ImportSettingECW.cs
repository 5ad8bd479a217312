/*
 * Holds ECW import settings in a native parameter block that m_pUGImportParams points to. Each
 * constructor calls Initialize first, then either sets the source path and target or copies
 * another instance through Reset. If any step throws, the finally block disposes the half-built
 * object before the exception leaves. Every property reads or writes the native block through
 * CUtility helpers, throws ObjectDisposedException once the pointer is null, and translates
 * between the public enums and the native ones.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.Runtime.InteropServices;

	public class ImportSettingECW : ImportSetting {

        public ImportSettingECW(string sourceFilePath, Datasource targetDatasource) {
            // This stays false until the last step succeeds, and the finally block uses it to
            // release what Initialize allocated when a later assignment throws.
            bool success = false;
            try {
                Initialize();

                this.SourceFilePath = sourceFilePath;
                this.TargetDatasource = targetDatasource;

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }

        public ImportSettingECW(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) {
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

        public unsafe ImportSettingECW(ImportSettingECW ImportSettingECW) {
            bool success = false;
            try {
                // Both checks run before Initialize, so a rejected source throws before a native
                // block is allocated, although the finally block still calls Dispose(true).
                if (ImportSettingECW == null) {
                    throw new ArgumentException(RS.GetString(RS.ArgumentIsNull), "importSettingECW");
                }
                if (ImportSettingECW.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingECW", RS.GetString(RS.HasDisposed));
                }

                Initialize();

                // Reset copies the native ECW parameters first and then the base settings.
                Reset(ImportSettingECW);

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }

        public unsafe ImportSettingECW() {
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
        /// This internal copy path makes no null or disposed check on the source, so callers must
        /// pass a live instance. m_isDisposable is set last, after the copy.
        /// </summary>
        internal ImportSettingECW(ImportSettingECW importSettingECW, [MarshalAs(UnmanagedType.U1)] bool isDisposable) {
            bool success = false;
            try {
                Initialize();

                Reset(importSettingECW);
                this.m_isDisposable = isDisposable;

                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose(true);
                }
            }
        }
       
        internal unsafe void Reset(ImportSettingECW importSettingECW) {
            // Copies the source's native ECW block into this one, then lets base.Reset copy the
            // shared settings. The source's pointer is dereferenced, so it must not already be
            // disposed.
            CUtility.UGECWImportParamsCopy((UGC.UGECWImportParams*)this.m_pUGImportParams, (UGC.UGECWImportParams*)importSettingECW.m_pUGImportParams);
            base.Reset(importSettingECW);
        }

		public unsafe IgnoreMode IgnoreMode {
			
			get {
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null) {					
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
				}

				// The value is read through the raster parameter view of the block. iggNothing and
				// any value other than iggNoData and iggBorder both come back as IgnoreNone.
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

                // Only IgnoreNone, IgnoreSignal and IgnoreBorder can be written. Any other value
                // throws InvalidEnumArgumentException.
                switch (value) {
                    case IgnoreMode.IgnoreNone:
                        CUtility.setUGIgnoreMode(pUGImportParams, UGC.UGRasterImportParams.IgnoreMode.iggNothing);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        CUtility.setUGIgnoreMode(pUGImportParams, UGC.UGRasterImportParams.IgnoreMode.iggNoData);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        CUtility.setUGIgnoreMode(pUGImportParams, UGC.UGRasterImportParams.IgnoreMode.iggBorder);
                        break;
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
			}
		}

		public unsafe MultiBandImportMode MultiBandImportMode{
			get{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null) {                    
                    throw new ObjectDisposedException("importSettingECW", RS.GetString(RS.HasDisposed));
                }
				// Composite is tested first, so when both native flags are nonzero the result is
				// Composite, whatever the per-band flag holds.
				bool multiBandToJoin = (CUtility.getUGCompositeRGB((UGC.UGRasterImportParams*)pUGImportParams) != 0);
				bool multiBandImportMode = (CUtility.getUGMakeBandToFile((UGC.UGRasterImportParams*)this.m_pUGImportParams) != 0);
				
				if (multiBandToJoin){
					return MultiBandImportMode.Composite;					
				}
				if (!multiBandImportMode){
					return MultiBandImportMode.SingleBand;
				}else{
					return MultiBandImportMode.MultiBand;
				}
			}

            set {
                UGC.UGRasterImportParams* pUGImportParams = (UGC.UGRasterImportParams*)this.m_pUGImportParams;
                if (pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingECW", RS.GetString(RS.HasDisposed));
                }

                // Each case writes both flags and clears the one it does not use, so a set
                // followed by a get returns the same mode. For example, MultiBand leaves composite
                // 0 and per-band 1, which the getter reads as MultiBand.
                switch (value) {
                    case MultiBandImportMode.SingleBand:
                        CUtility.setUGMakeBandToFile(pUGImportParams, 0);
                        CUtility.setUGCompositeRGB(pUGImportParams, 0);
                        break;
                    case MultiBandImportMode.MultiBand:
                        CUtility.setUGCompositeRGB(pUGImportParams, 0);
                        CUtility.setUGMakeBandToFile(pUGImportParams, 1);
                        break;
                    case MultiBandImportMode.Composite:
                        CUtility.setUGCompositeRGB(pUGImportParams, 1);
                        CUtility.setUGMakeBandToFile(pUGImportParams, 0);
                        break;
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(MultiBandImportMode));
                }                
			}
		}

		/// <summary>
		/// The getter compares the import mode, which the setter writes, with iptSaveAsGrid, so a
		/// set followed by a get reads back the value set.
		/// </summary>
		public unsafe bool ImportingAsGrid{
			[return :MarshalAs(UnmanagedType.U1)]
			get{
				UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
				if (pUGImportParams == null){
					throw new ObjectDisposedException("ImportSettingECW", RS.GetString(RS.HasDisposed));
				}

				return (CUtility.getUGImportMode(pUGImportParams) == UGC.UGImportParams.ImportMode.iptSaveAsGrid);
			}

            [param: MarshalAs(UnmanagedType.U1)]
			set{
                UGC.UGImportParams.ImportMode importMode;
                UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingECW", RS.GetString(RS.HasDisposed));
                }

                // Writing false always stores iptSaveAsRaster, whatever mode the block held
                // before.
                importMode = UGC.UGImportParams.ImportMode.iptSaveAsRaster;
                if (value)
                {
                    importMode = UGC.UGImportParams.ImportMode.iptSaveAsGrid;
                }

                CUtility.setUGImportMode(
                    pUGImportParams, importMode);
			}
		}
	}
}
