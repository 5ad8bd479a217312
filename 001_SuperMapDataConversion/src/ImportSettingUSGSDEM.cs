/*
 * Wraps the inherited native parameter block m_pUGImportParams and exposes pyramid, ignore-mode
 * options on it through Module1 calls, with the pointer cast to UGRasterImportParams. Constructors
 * run Initialize first, then set the source path and a target or copy another instance through
 * Reset. The copy constructor taking a disposable flag also stores it in m_isDisposable. Each
 * property throws ObjectDisposedException on a null pointer before any native call. The
 * ignore-mode getter folds two native modes into one managed value, so not every value written
 * reads back unchanged.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class ImportSettingUSGSDEM : ImportSetting {
        /// <summary>
        /// Each constructor follows one pattern: if any step throws before success is set, the
        /// finally block disposes the half-built object so the native block is released before the
        /// exception leaves.
        /// </summary>
        public ImportSettingUSGSDEM(string sourceFilePath, Datasource targetDatasource) : base() {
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
        /// Uses the same guarded pattern as the Datasource overload, with the target supplied as
        /// connection info.
        /// </summary>
        public ImportSettingUSGSDEM(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) : base() {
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
        /// A null or disposed source throws before Initialize, but success is still false, so the
        /// finally runs base.Dispose(true) for this new object.
        /// </summary>
        public unsafe ImportSettingUSGSDEM(ImportSettingUSGSDEM importSettingUSGSDEM) : base() {
            bool success = false;
            try {
                if (importSettingUSGSDEM == null) {
                    throw new ArgumentException("importSettingUSGSDEM", RS.GetString(RS.ArgumentIsNull));
                }
                if (importSettingUSGSDEM.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingUSGSDEM", RS.GetString(RS.HasDisposed));
                }
                // Reset reads this object's m_pUGImportParams, so Initialize must run first.
                this.Initialize();
                this.Reset(importSettingUSGSDEM);
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Runs Initialize only. The source path and target are left to the caller.
        /// </summary>
        public ImportSettingUSGSDEM() : base() {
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
        /// The source must be live, because Reset reads its m_pUGImportParams without the checks of
        /// the public copy constructor. m_isDisposable is written after Reset, so the caller's
        /// value is kept.
        /// </summary>
        internal ImportSettingUSGSDEM(ImportSettingUSGSDEM importSettingUSGSDEM, [MarshalAs(UnmanagedType.U1)] bool isDisposable) : base() {
            bool success = false;
            try {
                this.Initialize();
                this.Reset(importSettingUSGSDEM);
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
        /// Passes cdf this object's block first and the argument's block second, both cast to
        /// UGUSGSDemImportParams, then calls the base Reset with the same argument.
        /// </summary>
        internal unsafe void Reset(ImportSettingUSGSDEM importSettingUSGSDEM) {
            UGC.UGUSGSDemImportParams* pUGImportParams = (UGC.UGUSGSDemImportParams*) importSettingUSGSDEM.m_pUGImportParams;
            UGC.UGUSGSDemImportParams* pSource = (UGC.UGUSGSDemImportParams*) this.m_pUGImportParams;
            Module1.cdf(pSource, pUGImportParams);
            base.Reset(importSettingUSGSDEM);
        }

        public unsafe bool IsPyramidBuilt {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingUSGSDEM", RS.GetString(RS.HasDisposed));
                }
                byte isBuilt;
                // Any nonzero result from bwy counts as built. For example, a result of 5 gives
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
                    throw new ObjectDisposedException("ImportSettingUSGSDEM", RS.GetString(RS.HasDisposed));
                }
                // True is written through bwx as 1 and false as 0.
                byte isBuilt = value ? ((byte) 1) : ((byte) 0);
                Module1.bwx((UGC.UGRasterImportParams*) pImportParams, isBuilt);
            }
        }

        public unsafe IgnoreMode IgnoreMode {
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams.IgnoreMode ignoreMode = Module1.bxc((UGC.UGRasterImportParams*) pImportParams);
                // Native IgnoreSignal and IgnoreBorder both return IgnoreSignal, so this getter
                // never returns IgnoreBorder. Setting IgnoreBorder and reading it back gives
                // IgnoreSignal. Any other native value reads as IgnoreNone.
                if ((ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IgnoreSignal) || (ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IgnoreBorder)) {
                    return IgnoreMode.IgnoreSignal;
                }
                return IgnoreMode.IgnoreNone;
            }
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams* pRasterParams = (UGC.UGRasterImportParams*) this.m_pUGImportParams;
                // The setter still passes each of the three modes through to bxb unchanged,
                // including IgnoreBorder.
                switch (value) {
                    case IgnoreMode.IgnoreNone:
                        Module1.bxb(pRasterParams, UGC.UGRasterImportParams.IgnoreMode.IgnoreNone);
                        return;

                    case IgnoreMode.IgnoreSignal:
                        Module1.bxb(pRasterParams, UGC.UGRasterImportParams.IgnoreMode.IgnoreSignal);
                        return;

                    case IgnoreMode.IgnoreBorder:
                        Module1.bxb(pRasterParams, UGC.UGRasterImportParams.IgnoreMode.IgnoreBorder);
                        return;
                }
                // Reached only for an undefined value such as (IgnoreMode)9. Nothing is written,
                // and the exception carries the raw integer.
                throw new InvalidEnumArgumentException("value", (int) value, typeof(IgnoreMode));
            }
        }
    }
}
