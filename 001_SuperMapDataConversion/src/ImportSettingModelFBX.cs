/*
 * Wraps the inherited native parameter block m_pUGImportParams and exposes one setting,
 * ImportingAsCAD, which is read through bxf and written through bxe. Constructors run Initialize
 * first, then either set the source path and a target or copy another instance through Reset. A
 * finally block disposes the new object when any step throws. The property throws
 * ObjectDisposedException when the pointer is null, before any native call.
 */
namespace SuperMap.Data.Conversion {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class ImportSettingModelFBX : ImportSetting {
        /// <summary>
        /// If any step throws before success is set, the finally block disposes the partly built
        /// object so the native block is not leaked.
        /// </summary>
        public ImportSettingModelFBX(string sourceFilePath, Datasource targetDatasource) : base() {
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
        public ImportSettingModelFBX(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) : base() {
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
        /// A null or disposed source throws before Initialize, yet success is still false in the
        /// finally, so base.Dispose(true) runs for this new object.
        /// </summary>
        public unsafe ImportSettingModelFBX(ImportSettingModelFBX importSettingModelFBX) : base() {
            bool success = false;
            try {
                if (importSettingModelFBX == null) {
                    throw new ArgumentException("importSettingModelFBX", RS.GetString(RS.ArgumentIsNull));
                }
                if (importSettingModelFBX.m_pUGImportParams == null) {
                    throw new ObjectDisposedException("importSettingModelFBX", RS.GetString(RS.HasDisposed));
                }
                // Reset needs this object's m_pUGImportParams, so Initialize has to come first.
                this.Initialize();
                this.Reset(importSettingModelFBX);
                success = true;
            }
            finally {
                if (success == false) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Runs Initialize only. The source path and target are left for the caller.
        /// </summary>
        public ImportSettingModelFBX() : base() {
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
        /// The source must be live, because Reset dereferences its m_pUGImportParams without the
        /// null and disposal checks of the public copy constructor. m_isDisposable is written after
        /// Reset, so it keeps the caller's value.
        /// </summary>
        internal ImportSettingModelFBX(ImportSettingModelFBX importSettingModelFBX, [MarshalAs(UnmanagedType.U1)] bool isDisposable) : base() {
            bool success = false;
            try {
                this.Initialize();
                this.Reset(importSettingModelFBX);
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
        /// Passes cbi this object's block first and the argument's block second, both cast to
        /// UGModelImportParams, then calls the base Reset with the same argument.
        /// </summary>
        internal unsafe void Reset(ImportSettingModelFBX importSettingModelFBX) {
            UGC.UGModelImportParams* pUGImportParams = (UGC.UGModelImportParams*) importSettingModelFBX.m_pUGImportParams;
            UGC.UGModelImportParams* pSource = (UGC.UGModelImportParams*) this.m_pUGImportParams;
            Module1.cbi(pSource, pUGImportParams);
            base.Reset(importSettingModelFBX);
        }

        /// <summary>
        /// The getter compares the native mode with CAD, while the setter writes the mode from value.
        /// </summary>
        public unsafe bool ImportingAsCAD {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingModelFBX", RS.GetString(RS.HasDisposed));
                }
                // True only when the integer from bxf equals the integer value of ImportMode.CAD.
                // Any other mode gives false.
                return (Module1.bxf(pImportParams) == (int) UGC.UGImportParams.ImportMode.CAD);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGImportParams* pImportParams = this.m_pUGImportParams;
                if (pImportParams == null) {
                    throw new ObjectDisposedException("ImportSettingModelFBX", RS.GetString(RS.HasDisposed));
                }
                // The raw mode value 1 is written when value is true, and 0 when it is false.
                Module1.bxe(pImportParams, value ? 1 : 0);
            }
        }
    }
}
