/*
 * Wraps the settings for a direct BIL import around a native parameter block reached through
 * m_pUGImportParams. IsPyramidBuilt and IgnoreMode cast that pointer to the raster parameter type
 * and read or write it through Module1 calls. Each constructor runs Initialize first and then
 * fills in the source path, the target, or another setting's values. If any step throws, the
 * finally block calls base.Dispose(true) on the half-built object before the exception leaves. A
 * null m_pUGImportParams marks a disposed object, and both properties check for it and throw
 * ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// BIL直接导入参数类。
    /// </summary>
    public unsafe partial class ImportSettingBIL : ImportSetting
    {

        /// <summary>
        /// 构造BIL直接参数类对象
        /// </summary>
        /// <param name="sourceFilePath">导入数据的来源文件名（完整路径）</param>
        /// <param name="targetDatasource">进行直接导入操作的目标数据源</param>
        public ImportSettingBIL(string sourceFilePath, Datasource targetDatasource)
        {
            // Set only after every step below has succeeded; while it is still false, the finally
            // block treats the construction as failed.
            bool isSuccess = false;
            try
            {
                Initialize();
                SourceFilePath = sourceFilePath;
                TargetDatasource = targetDatasource;
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 构造BIL直接参数类对象
        /// </summary>
        /// <param name="sourceFilePath">导入数据的来源文件名（完整路径）</param>
        /// <param name="targetConnectionInfo">进行直接导入操作的目标数据源连接信息。</param>
        public ImportSettingBIL(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
        {
            bool isSuccess = false;
            try
            {
                Initialize();
                SourceFilePath = sourceFilePath;
                TargetDatasourceConnectionInfo = targetConnectionInfo;
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// <see cref="SuperMap.Data.Conversion.ImportSettingBIL"/>的拷贝构造函数
        /// </summary>
        /// <param name="importSettingBIL"><see cref="SuperMap.Data.Conversion.ImportSettingBIL"/>对象</param>
        public ImportSettingBIL(ImportSettingBIL importSettingBIL)
        {
            bool isSuccess = false;
            try
            {
                // Both checks run before Initialize, so a null or disposed source fails before
                // anything is prepared, and the finally block still calls base.Dispose(true) on
                // the way out.
                if (importSettingBIL == null)
                {
                    throw new ArgumentException("importSettingBIL", RS.GetString(RS.ArgumentIsNull));
                }
                // A source whose native pointer is null has already been disposed, and its
                // parameters cannot be read.
                if (importSettingBIL.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("importSettingBIL", RS.GetString(RS.HasDisposed));
                }
                Initialize();
                // Reset works on this object's m_pUGImportParams, so it has to follow Initialize.
                Reset(importSettingBIL);
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 构造BIL直接导入参数对象
        /// </summary>
        public ImportSettingBIL()
        {
            bool isSuccess = false;
            try
            {
                // Only Initialize runs here; the source path and the target are left for the
                // caller to assign later.
                Initialize();
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds a copy for internal callers and records through isDisposable whether that copy
        /// may later be disposed explicitly. Unlike the public copy constructor, it does not check
        /// the source for null or disposal. Reset reads importSettingBIL.m_pUGImportParams
        /// directly, so the caller must pass a live setting.
        /// </summary>
        internal ImportSettingBIL(ImportSettingBIL importSettingBIL, [MarshalAs(UnmanagedType.U1)]bool isDisposable)
        {
            bool isSuccess = false;
            try
            {
                Initialize();
                Reset(importSettingBIL);
                m_isDisposable = isDisposable;
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }


        /// <summary>
        /// Hands this object's native block and the source's, both cast to the BIL parameter type,
        /// to Module1.bxh, then lets base.Reset deal with the base-class state. Neither pointer is
        /// checked here, so both objects must still be live.
        /// </summary>
        internal unsafe void Reset(ImportSettingBIL importSettingBIL)
        {
            global::Module1.bxh(((UGC.UGBILImportParams*)m_pUGImportParams), ((UGC.UGBILImportParams*)importSettingBIL.m_pUGImportParams));
            base.Reset(importSettingBIL);
        }

        /// <summary>
        /// 指定是否生成金字塔。
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The pointer is read once into a local, so the null check and the native call use
                // the same value.
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingBIL", RS.GetString(RS.HasDisposed));

                // The native flag comes back as a byte, and any nonzero value reads as true.
                return global::Module1.bwy(((UGC.UGRasterImportParams*)p)) != 0;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSettingBIL", RS.GetString(RS.HasDisposed));

                global::Module1.bwx(((UGC.UGRasterImportParams*)p), (byte)(value ? 1 : 0));
            }
        }


        /// <summary>
        /// 设置无效值模式。
        /// </summary>
        public unsafe IgnoreMode IgnoreMode
        {
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }

                // IM_Signal maps to IgnoreSignal and IM_Border maps to IgnoreBorder. Any other
                // native value, IM_None included, reads as IgnoreNone.
                UGC.UGRasterImportParams.IgnoreMode ignoremode = global::Module1.bxc(((UGC.UGRasterImportParams*)p));
                if (ignoremode == UGC.UGRasterImportParams.IgnoreMode.IM_Signal)
                {
                    return IgnoreMode.IgnoreSignal;
                }
                else if (ignoremode == UGC.UGRasterImportParams.IgnoreMode.IM_Border)
                {
                    return IgnoreMode.IgnoreBorder;
                }
                else
                {
                    return IgnoreMode.IgnoreNone;
                }
            }
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }

                // Only the three named members are accepted. A cast value such as (IgnoreMode)5
                // falls to the default branch and throws InvalidEnumArgumentException carrying 5,
                // and the native mode is left unchanged.
                switch (value)
                {
                    case IgnoreMode.IgnoreNone:
                        global::Module1.bxb(((UGC.UGRasterImportParams*)p), UGC.UGRasterImportParams.IgnoreMode.IM_None);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        global::Module1.bxb(((UGC.UGRasterImportParams*)p), UGC.UGRasterImportParams.IgnoreMode.IM_Signal);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        global::Module1.bxb(((UGC.UGRasterImportParams*)p), UGC.UGRasterImportParams.IgnoreMode.IM_Border);
                        break;
                    default:
                        throw new InvalidEnumArgumentException("value", (int)(value), typeof(IgnoreMode));
                }
            }
        }
    }
}
