/*
 * Configures the import of a GB DEM file. Every constructor follows one pattern: Initialize sets
 * up the native parameters, then a source, a target or a copy of another setting is applied. A
 * local flag becomes true only after all steps succeed, and if any step throws, the finally block
 * calls base.Dispose(true) before the exception leaves the constructor. The properties read and
 * write the native parameters through m_pUGImportParams cast to the raster parameter type, and
 * they throw ObjectDisposedException when that pointer is null.
 */
using System;
namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingGBDEM : ImportSetting
    {
        public ImportSettingGBDEM(string sourceFilePath, Datasource targetDatasource)
        {
            // This turns true only after every step has succeeded, so the finally block disposes
            // only a half-built object.
            bool failed = false;
            try
            {
                this.Initialize();
                this.SourceFilePath = sourceFilePath;
                // The target is set after the source path; if either setter throws, the native
                // parameters from Initialize are released by the finally block.
                this.TargetDatasource = targetDatasource;
                failed = true;
            }
            finally
            {
                if (!failed)
                {
                    base.Dispose(true);
                }
            }
        }
        public ImportSettingGBDEM(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
        {
            bool failed = false;
            try
            {
                this.Initialize();
                this.SourceFilePath = sourceFilePath;
                this.TargetDatasourceConnectionInfo = targetConnectionInfo;
                failed = true;
            }
            finally
            {
                if (!failed)
                {
                    base.Dispose(true);
                }
            }
        }
        public unsafe ImportSettingGBDEM(ImportSettingGBDEM importSettingGBDEM)
        {
            bool failed = false;
            try
            {
                // The source must be non-null and still hold native parameters before Reset reads
                // them; a null source throws ArgumentException here.
                if (importSettingGBDEM == null)
                {
                    throw new ArgumentException("importSettingGBDEM", RS.GetString(RS.ArgumentIsNull));
                }
                if (importSettingGBDEM.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("importSettingGBDEM", RS.GetString(RS.HasDisposed));
                }
                this.Initialize();
                this.Reset(importSettingGBDEM);
                failed = true;
            }
            finally
            {
                if (!failed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Only Initialize runs, so the source and target are left for the caller to set through
        /// properties.
        /// </summary>
        public ImportSettingGBDEM()
        {
            bool failed = false;
            try
            {
                this.Initialize();
                failed = true;
            }
            finally
            {
                if (!failed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// This internal copy takes an explicit disposable flag, and unlike the public copy
        /// constructor it does not check the source for null or disposal.
        /// </summary>
        internal ImportSettingGBDEM(ImportSettingGBDEM importSettingGBDEM, bool isDisposable)
        {
            bool failed = false;
            try
            {
                this.Initialize();
                this.Reset(importSettingGBDEM);
                // The flag is set after Reset, so the value given here is the one the copy keeps.
                this.m_isDisposable = isDisposable;
                failed = true;
            }
            finally
            {
                if (!failed)
                {
                    base.Dispose(true);
                }
            }
        }
        internal unsafe void Reset(ImportSettingGBDEM importSettingGBDEM)
        {
            // The DEM-specific native block is copied first, then base.Reset copies the shared
            // settings; both objects must hold live parameters.
            UGC.UGCNDemImportParams.CopyFrom((UGC.UGCNDemImportParams*)this.m_pUGImportParams, (UGC.UGCNDemImportParams*)importSettingGBDEM.m_pUGImportParams);
            base.Reset(importSettingGBDEM);
        }
        public unsafe bool IsPyramidBuilt
        {
            get
            {
                UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGBDEM", RS.GetString(RS.HasDisposed));
                }
                // The native flag is a byte, and any nonzero value reads as true.
                return UGC.UGRasterImportParams.IsBuildPyramids((UGC.UGRasterImportParams*)pUGImportParams) != 0;
            }
            set
            {
                UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGBDEM", RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams.BuildPyramids((UGC.UGRasterImportParams*)pUGImportParams, value ? (byte)1 : (byte)0);
            }
        }
        public unsafe IgnoreMode IgnoreMode
        {
            get
            {
                UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams.IgnoreMode ignoreMode = UGC.UGRasterImportParams.GetIgnoreMode((UGC.UGRasterImportParams*)pUGImportParams);
                // Signal and border map to their managed values; any other native value, IM_None
                // included, becomes IgnoreNone.
                return ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreSignal ? SuperMap.Data.Conversion.IgnoreMode.IgnoreSignal : ((ignoreMode == UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreBorder) ? SuperMap.Data.Conversion.IgnoreMode.IgnoreBorder : SuperMap.Data.Conversion.IgnoreMode.IgnoreNone);
            }
            set
            {
                UGC.UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams* ugcRasterImportParams = (UGC.UGRasterImportParams*)pUGImportParams;
                switch (value)
                {
                    case SuperMap.Data.Conversion.IgnoreMode.IgnoreNone:
                        UGC.UGRasterImportParams.SetIgnoreMode(ugcRasterImportParams, UGC.UGRasterImportParams.IgnoreMode.IM_None);
                        break;
                    case SuperMap.Data.Conversion.IgnoreMode.IgnoreSignal:
                        UGC.UGRasterImportParams.SetIgnoreMode(ugcRasterImportParams, UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreSignal);
                        break;
                    case SuperMap.Data.Conversion.IgnoreMode.IgnoreBorder:
                        UGC.UGRasterImportParams.SetIgnoreMode(ugcRasterImportParams, UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreBorder);
                        break;
                    // Any value other than the three cased here throws
                    // InvalidEnumArgumentException and leaves the native setting unchanged.
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
            }
        }
    }
}
