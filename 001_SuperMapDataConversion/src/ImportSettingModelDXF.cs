/*
 * Wraps the inherited native parameter block m_pUGImportParams and exposes one setting,
 * ImportingAsCAD, which is read through bxf and written through bxe. Constructors run Initialize
 * first, then either set the source path and a target or copy another instance through Reset. If
 * any step throws, the finally block disposes the new object. The property checks the pointer for
 * null and throws ObjectDisposedException before any native call.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class ImportSettingModelDXF : ImportSetting {
        /// <summary>
        /// If any step throws before success is set, the finally block disposes the partly built
        /// object so the native block is not leaked.
        /// </summary>
        public ImportSettingModelDXF(string sourceFilePath, Datasource targetDatasource) : base() {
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
        /// Follows the same guarded pattern as the Datasource overload, with the target given as
        /// connection info.
        /// </summary>
        public ImportSettingModelDXF(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) : base() {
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
        /// A null or disposed source throws before Initialize, but control still reaches the
        /// finally with success false, so base.Dispose(true) runs for this new object.
        /// </summary>
        public unsafe ImportSettingModelDXF(ImportSettingModelDXF importSettingModelDXF) : base() {
            bool success = false;
            try {
                if (importSettingModelDXF == null) {
                    throw new ArgumentException("importSettingModelDXF", RS.GetString(RS.ArgumentIsNull));
                }
                if (importSettingModelDXF.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingModelDXF", RS.GetString(RS.HasDisposed));
                }
                // Initialize comes before Reset, because Reset reads this object's
                // m_pUGImportParams as well as the source's.
                this.Initialize();
                this.Reset(importSettingModelDXF);
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Only Initialize runs here. The source path and target are left for the caller to set.
        /// </summary>
        public ImportSettingModelDXF() : base() {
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
        /// checks the public copy constructor makes. m_isDisposable is set after Reset, so the
        /// caller's value is the one that remains.
        /// </summary>
        internal ImportSettingModelDXF(ImportSettingModelDXF importSettingModelDXF, [MarshalAs(UnmanagedType.U1)] bool isDisposable) : base() {
            bool success = false;
            try {
                this.Initialize();
                this.Reset(importSettingModelDXF);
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
        /// Passes cbo this object's block first and the argument's block second, both cast to
        /// UGModelDXFImportParams, then calls the base Reset with the same argument.
        /// </summary>
        internal unsafe void Reset(ImportSettingModelDXF importSettingModelDXF) {
            UGC.UGModelDXFImportParams* pUGImportParams = (UGC.UGModelDXFImportParams*) importSettingModelDXF.m_pUGImportParams;
            UGC.UGModelDXFImportParams* pSource = (UGC.UGModelDXFImportParams*) this.m_pUGImportParams;
            Module1.cbo(pSource, pUGImportParams);
            base.Reset(importSettingModelDXF);
        }

        /// <summary>
        /// The getter compares the native mode with CAD, while the setter writes the mode from value.
        /// </summary>
        public unsafe bool ImportingAsCAD {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingModelDXF", RS.GetString(RS.HasDisposed));
                }
                // True only when the integer result of bxf equals the integer value of
                // ImportMode.CAD. Every other mode reads as false.
                return (Module1.bxf(pImportParams) == (int) UGC.UGImportParams.ImportMode.CAD);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingModelDXF", RS.GetString(RS.HasDisposed));
                }
                // The raw mode value 1 is written when value is true, and 0 when it is false.
                Module1.bxe(pImportParams, value ? 1 : 0);
            }
        }
    }
}
