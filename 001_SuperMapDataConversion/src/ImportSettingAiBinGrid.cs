/*
 * Wraps the inherited native parameter block m_pUGImportParams and exposes settings on it through
 * Module1 calls. The pyramid and ignore options cast the pointer to UGRasterImportParams, while
 * the import mode uses it uncast. Every constructor runs Initialize first, then either sets the
 * source path and a target (a Datasource or its connection info) or copies another instance
 * through Reset. Each property checks the pointer for null and throws ObjectDisposedException
 * before any native call, so a disposed object fails on use instead of passing null into native
 * code. The internal copy constructor also takes m_isDisposable from its caller.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class ImportSettingAiBinGrid : ImportSetting {
        /// <summary>
        /// If any step throws before success is set, the finally block disposes the partly built
        /// object so the native block is not leaked.
        /// </summary>
        public ImportSettingAiBinGrid(string sourceFilePath, Datasource targetDatasource) : base() {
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
        /// Follows the same guarded pattern as the Datasource overload, but the target is given as
        /// connection info through TargetDatasourceConnectionInfo.
        /// </summary>
        public ImportSettingAiBinGrid(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) : base() {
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
        /// Copy constructor. A null or already disposed source throws before Initialize, but
        /// control still reaches the finally with success false, so base.Dispose(true) runs for
        /// this new object before the exception leaves.
        /// </summary>
        public unsafe ImportSettingAiBinGrid(ImportSettingAiBinGrid importSettingAiBinGrid) : base() {
            bool success = false;
            try {
                if (importSettingAiBinGrid == null) {
                    throw new ArgumentException("importSettingAiBinGrid", RS.GetString(RS.ArgumentIsNull));
                }
                if (importSettingAiBinGrid.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingAiBinGrid", RS.GetString(RS.HasDisposed));
                }
                // Initialize must run before Reset, because Reset reads this object's
                // m_pUGImportParams as well as the source's.
                this.Initialize();
                this.Reset(importSettingAiBinGrid);
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Only Initialize runs here. The source path and target are left for the caller to set
        /// through the base properties.
        /// </summary>
        public ImportSettingAiBinGrid() : base() {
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
        /// null and disposal checks that the public copy constructor makes.
        /// </summary>
        internal ImportSettingAiBinGrid(ImportSettingAiBinGrid importSettingAiBinGrid, [MarshalAs(UnmanagedType.U1)] bool isDisposable) : base() {
            bool success = false;
            try {
                this.Initialize();
                this.Reset(importSettingAiBinGrid);
                // Set last, after Reset, so the caller's isDisposable replaces whatever Reset left
                // in m_isDisposable.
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
        /// Passes bww this object's native block first and the argument's block second, both cast
        /// to UGAiGridImportParams, then calls the base Reset with the same argument. Neither
        /// pointer is checked for null here.
        /// </summary>
        internal unsafe void Reset(ImportSettingAiBinGrid importSettingAiBinGrid) {
            UGC.UGAiGridImportParams* pUGImportParams = (UGC.UGAiGridImportParams*) importSettingAiBinGrid.m_pUGImportParams;
            UGC.UGAiGridImportParams* pSource = (UGC.UGAiGridImportParams*) this.m_pUGImportParams;
            Module1.bww(pSource, pUGImportParams);
            base.Reset(importSettingAiBinGrid);
        }

        public unsafe bool IsPyramidBuilt {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingAiBinGrid", RS.GetString(RS.HasDisposed));
                }
                byte isBuilt;
                // Any nonzero result from bwy counts as built. For example, a result of 2 gives
                // isBuilt 1, and the getter returns true.
                if (Module1.bwy((UGC.UGRasterImportParams*) pImportParams) == 0) {
                    isBuilt = 0;
                } else {
                    isBuilt = 1;
                }
                return (isBuilt != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingAiBinGrid", RS.GetString(RS.HasDisposed));
                }
                // True is written as 1 and false as 0.
                byte isBuilt = value ? ((byte) 1) : ((byte) 0);
                Module1.bwx((UGC.UGRasterImportParams*) pImportParams, isBuilt);
            }
        }

        /// <summary>
        /// The getter can report all three modes, and the setter accepts all three.
        /// </summary>
        public unsafe IgnoreMode IgnoreMode {
            get {
                IgnoreMode borderNone;
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                // IgnoreSignal and IgnoreBorder map to their managed counterparts. Any other
                // native value, including values outside the three named modes, reads as
                // IgnoreNone.
                UGC.UGRasterImportParams.IgnoreMode ignoreMode = Module1.bxc((UGC.UGRasterImportParams*) pImportParams);
                if (ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IgnoreSignal) {
                    return IgnoreMode.IgnoreSignal;
                }
                if (ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IgnoreBorder) {
                    borderNone = IgnoreMode.IgnoreBorder;
                    return borderNone;
                }
                borderNone = IgnoreMode.IgnoreNone;
                return borderNone;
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
                // Reached only when value matches no case, for example a cast such as
                // (IgnoreMode)99. Nothing is written, and the exception carries the raw integer
                // 99.
                throw new InvalidEnumArgumentException("value", (int) value, typeof(IgnoreMode));
            }
        }

        /// <summary>
        /// True only while the native import mode is Grid. Setting false stores Raster (image), so
        /// any other mode held before also reads back as false.
        /// </summary>
        public unsafe bool ImportingAsGrid {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingAiBinGrid", RS.GetString(RS.HasDisposed));
                }
                // The result of bxf is compared as an integer with the integer value of
                // ImportMode.Grid.
                return (Module1.bxf(pImportParams) == (int) UGC.UGImportParams.ImportMode.Grid);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingAiBinGrid", RS.GetString(RS.HasDisposed));
                }
                // This initial Raster value is always replaced on the next line.
                UGC.UGImportParams.ImportMode importMode = UGC.UGImportParams.ImportMode.Raster;
                importMode = value ? UGC.UGImportParams.ImportMode.Grid : UGC.UGImportParams.ImportMode.Raster;
                // The chosen enum is passed to bxe as its integer value.
                Module1.bxe(pImportParams, (int) importMode);
            }
        }
    }
}
