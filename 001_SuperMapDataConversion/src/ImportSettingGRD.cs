/*
 * Holds GRD import options in a native grid parameter block reached through the inherited
 * m_pUGImportParams pointer. Every constructor chains to the parameterless one, which runs the
 * base constructor and then Initialize, before any source path, target or copied values are
 * applied. Copying goes through Reset, which fills the grid-specific native fields and then lets
 * the base class copy the rest from the same source. The pyramid flag and ignore style are read
 * and written through the raster parameter view of the block, and each accessor throws
 * ObjectDisposedException once the pointer is null.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using UGC;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>${ConversionPG.ImportSettingGRD.ImportSettingGRD_D}</para>
    /// </summary>
    public partial class ImportSettingGRD : ImportSetting
    {
        /// <summary>
        /// this() runs first, so the path and target datasource are assigned onto an already
        /// initialised setting.
        /// </summary>
        public ImportSettingGRD(string sourceFilePath, Datasource targetDatasource)
            : this()
        {
            SourceFilePath = sourceFilePath;

            TargetDatasource = targetDatasource;
        }

        /// <summary>
        /// This is the same as the previous constructor, but the target is given as connection
        /// information instead of an open datasource.
        /// </summary>
        public ImportSettingGRD(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
            : this()
        {
            SourceFilePath = sourceFilePath;

            TargetDatasourceConnectionInfo = targetConnectionInfo;
        }

        /// <summary>
        /// The checks run after this() has already built this instance's own block. A null source
        /// throws ArgumentException, and a source whose native block is gone throws
        /// ObjectDisposedException, before anything is copied.
        /// </summary>
        public unsafe ImportSettingGRD(ImportSettingGRD importSettingGRD)
            : this()
        {
            if (importSettingGRD == null)
            {
                throw new ArgumentException("importSettingGRD", RS.GetString(RS.ArgumentIsNull));
            }

            if (importSettingGRD.m_pUGImportParams == null)
            {
                throw new ObjectDisposedException("importSettingGRD", RS.GetString(RS.HasDisposed));
            }

            Reset(importSettingGRD);
        }

        public ImportSettingGRD()
            : base()
        {
            Initialize();
        }

        /// <summary>
        /// Unlike the public copy constructor, this one checks neither the source nor its block, so
        /// callers must pass a live setting. The disposable flag comes from the caller, not from
        /// the source.
        /// </summary>
        internal ImportSettingGRD(ImportSettingGRD importSettingGRD, bool isDisposable)
            : this()
        {
            Reset(importSettingGRD);

            m_isDisposable = isDisposable;
        }

        /// <summary>
        /// The casts assume both native blocks were created as grid parameter blocks. The format
        /// fields are copied first, then base.Reset receives the same source.
        /// </summary>
        internal unsafe void Reset(ImportSettingGRD importSettingGRD)
        {
            CopyUGGridImportParams((UGGridImportParams*)this.m_pUGImportParams,
                (UGGridImportParams*)importSettingGRD.m_pUGImportParams);

            base.Reset(importSettingGRD);
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingGRD.IsPyramidBuilt_D}</para>
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGRD", RS.GetString(RS.HasDisposed));
                }
                // A byte of 0 reads as false and any nonzero byte reads as true. The setter stores
                // only 0 or 1.
                byte isPyramidBuilt = UGRasterImportParams.GetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams);
                return (isPyramidBuilt == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGRD", RS.GetString(RS.HasDisposed));
                }

                UGRasterImportParams.SetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingGRD.IgnoreMode_D}</para>
        /// </summary>
        public unsafe IgnoreMode IgnoreMode
        {
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }

                IgnoreMode m;
                // IgnoreValue1 becomes IgnoreSignal and IgnoreBorderValue becomes IgnoreBorder.
                // Every other native code, including NotIgnore, becomes IgnoreNone.
                UGRasterImportParams.IgnoreMode ignoreMode = UGRasterImportParams.GetIgnoreStyle((UGRasterImportParams*)pUGImportParams);
                if (ignoreMode == UGRasterImportParams.IgnoreMode.IgnoreValue1)
                {
                    m = IgnoreMode.IgnoreSignal;
                }
                else if (ignoreMode == UGRasterImportParams.IgnoreMode.IgnoreBorderValue)
                {
                    m = IgnoreMode.IgnoreBorder;
                }
                else
                {
                    m = IgnoreMode.IgnoreNone;
                }

                return m;
            }
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGRasterImportParams* pUGRasterImportParams = (UGRasterImportParams*)pUGImportParams;
                // This mirrors the getter. An undefined value such as (IgnoreMode)5 throws
                // InvalidEnumArgumentException with 5 and leaves the stored style as it was.
                switch (value)
                {
                    case IgnoreMode.IgnoreNone:
                        UGRasterImportParams.SetIgnoreStyle(pUGRasterImportParams, UGRasterImportParams.IgnoreMode.NotIgnore);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        UGRasterImportParams.SetIgnoreStyle(pUGRasterImportParams, UGRasterImportParams.IgnoreMode.IgnoreValue1);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        UGRasterImportParams.SetIgnoreStyle(pUGRasterImportParams, UGRasterImportParams.IgnoreMode.IgnoreBorderValue);
                        break;
                    default:
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
            }
        }
    }
}
