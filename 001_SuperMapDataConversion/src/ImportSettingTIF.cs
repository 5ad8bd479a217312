/*
 * Holds the options for importing a TIFF raster, all kept in a native parameter block reached
 * through m_pUGImportParams. Every constructor calls Initialize first and then sets fields or
 * copies another setting through Reset. Each constructor tracks success in a flag, so a throw from
 * any step leads to base.Dispose(true) on the half-built instance. Each property throws
 * ObjectDisposedException once the pointer is null, then casts it to the general or raster
 * parameter type. MultiBandImportMode and IgnoreMode translate between public enums and native
 * flag pairs or native modes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// TIFF 导入设置类。
    /// </summary>
    public partial class ImportSettingTIF : ImportSetting
    {
        /// <summary>
        /// 使用指定的源文件路径和目标数据源初始化 TIFF 的导入设置类 ImportSettingTIF 的新实例。 
        /// </summary>
        public ImportSettingTIF(string sourceFilePath, Datasource targetDatasource)
        {
            // Becomes true only in the last statement of the try block. The finally block reads it
            // to tell a completed constructor from one that threw.
            bool isSuccess = false;
            try
            {
                Initialize();
                this.SourceFilePath = sourceFilePath;
                this.TargetDatasource = targetDatasource;
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    // Disposes the partly built instance when Initialize or one of the property
                    // sets threw. The original exception still propagates to the caller
                    // afterwards.
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// 使用指定的源文件路径和目标数据源链接信息初始化TIFF 的导入设置类 ImportSettingTIF 的新实例。
        /// </summary>
        public ImportSettingTIF(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
        {
            // Same pattern as the datasource constructor, except that the target is given as
            // connection information.
            bool isSuccess = false;
            try
            {
                Initialize();
                this.SourceFilePath = sourceFilePath;
                this.TargetDatasourceConnectionInfo = targetConnectionInfo;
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
        /// 使用栅格导入设置类实例初始化 TIFF 的导入设置类 ImportSettingTIF 的新实例。
        /// </summary>
        public unsafe ImportSettingTIF(ImportSettingTIF importSettingTIF)
        {
            bool isSuccess = false;
            try
            {
                // A null source throws ArgumentNullException and a disposed source throws
                // ObjectDisposedException, both before Initialize runs. The finally block still
                // calls base.Dispose(true) on this instance.
                if (importSettingTIF == null)
                {
                    throw new ArgumentNullException("importSettingTIF", RS.GetString(RS.ArgumentIsNull));
                }
                if (importSettingTIF.m_pUGImportParams == null)
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                Initialize();
                // Copies the source's native TIFF parameters and its base state into the instance
                // that Initialize has just set up.
                Reset(importSettingTIF);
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
        /// 初始化 ImportSettingTIF 类的新实例。
        /// </summary>
        public ImportSettingTIF()
        {
            // Leaves every option in whatever state Initialize gives it.
            bool isSuccess = false;
            try
            {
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
        /// Copies like the public copy constructor, but first makes no null or disposed check on
        /// the source, and then sets m_isDisposable from the caller.
        /// </summary>
        internal ImportSettingTIF(ImportSettingTIF importSettingTIF, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            bool isSuccess = false;
            try
            {
                Initialize();
                Reset(importSettingTIF);
                // Assigned after Reset, so the caller's value is what remains whatever Reset does
                // to base state.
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
        internal unsafe void Reset(ImportSettingTIF importSettingTIF)
        {
            // Passes this instance's block as the first argument and the source's block as the
            // second, both cast to the TIFF parameter type.
            UGC.PInvoke.UGGTiffImportParams_Reset((UGC.UGGTiffImportParams*)(this.m_pUGImportParams),
               (UGC.UGGTiffImportParams*)(importSettingTIF.m_pUGImportParams));
            base.Reset(importSettingTIF);
        }
        /// <summary>
        /// 获取一个值，该值表示是否导入为栅格数据集。
        /// </summary>
        /// <remarks>
        ///     若设置为 FALSE，而没有指定 IMAGE 图层的名称，则导入成图像文件；若设置为 TRUE，则导入成数据集。
        /// </remarks>
        public unsafe bool ImportingAsGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // Reads as true only when the convert type equals GRID. IMAGE, or any other stored
                // mode, reads as false.
                return UGC.PInvoke.UGImportParams_GetConvertTopoType(importParams)
                    == (int)UGC.UGImportParams.ImportMode.GRID ? true : false;

            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // The IMAGE starting value is replaced in both branches below: false selects IMAGE
                // and true selects GRID.
                UGC.UGImportParams.ImportMode mode = UGC.UGImportParams.ImportMode.IMAGE;
                if (value == false)
                {
                    mode = UGC.UGImportParams.ImportMode.IMAGE;
                }
                else
                {
                    mode = UGC.UGImportParams.ImportMode.GRID;
                }
                UGC.PInvoke.UGImportParams_SetConvertTopoType(importParams, (int)mode);
            }
        }

        /// <summary>
        /// 获取一个值，该值表示导入文件时是否创建金字塔。
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native pyramid flag reads as true.
                return (UGC.PInvoke.UGRasterImportParams_GetBuildPyramidFlag((
                    (UGC.UGRasterImportParams*)importParams)) == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // Stores 1 for true and 0 for false through the raster parameter view.
                UGC.PInvoke.UGRasterImportParams_SetBuildPyramidFlag((
                    (UGC.UGRasterImportParams*)importParams), (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取一个值，该值表示当导入成栅格时是否按多波段导入。
        /// </summary>
        /// <remarks>
        /// 若设置为 TRUE，则按多波段导入，每个波段成为一个单独的数据集，
        /// 且存放于一个数据集组中； 若设置为 FALSE，则不按多波段导入，
        /// 当栅格的波段数大于或等于 4 时，将生成一个数据集组，
        /// 其中的 4 个数据集分别对应栅格的 R、G、B 及 ALPHA 波段。
        /// </remarks>
        public unsafe MultiBandImportMode MultiBandImportMode
        {
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }

                // Reads the multi-dataset flag through the raster view. Any nonzero value counts
                // as set.
                bool convertToMultiDataset = UGC.PInvoke.UGRasterImportParams_GetConvertToMultiDataset(
                    (UGC.UGRasterImportParams*)importParams) == 0 ? false : true;

                // Reads the composite flag. It decides the result only when the multi-dataset flag
                // is clear.
                bool convertAsComposite = UGC.PInvoke.UGRasterImportParams_GetConvertAsComposite(
                    (UGC.UGRasterImportParams*)this.m_pUGImportParams) == 0 ? false : true;

                // With the multi-dataset flag set, the result is MultiBand whatever the composite
                // flag holds, e.g. (1,1) reads as MultiBand.
                if (convertToMultiDataset)
                {
                    return MultiBandImportMode.MultiBand;
                }
                else
                {
                    // The native composite flag maps to Composite.
                    return convertAsComposite ? MultiBandImportMode.Composite : MultiBandImportMode.SingleBand;
                }
            }
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // A single cast serves every native call in the switch below.
                UGC.UGRasterImportParams* rasterImportParams = (UGC.UGRasterImportParams*)importParams;

                switch (value)
                {
                    // SingleBand clears both flags to (multi 0, composite 0), which the getter
                    // maps back to SingleBand.
                    case MultiBandImportMode.SingleBand:
                        UGC.PInvoke.UGRasterImportParams_SetConvertToMultiDataset(rasterImportParams, 0);
                        UGC.PInvoke.UGRasterImportParams_SetConvertAsComposite(rasterImportParams, 0);
                        break;
                    // MultiBand clears the composite flag and then sets the multi-dataset flag,
                    // leaving (1, 0). The getter reports MultiBand from the first flag alone.
                    case MultiBandImportMode.MultiBand:
                        UGC.PInvoke.UGRasterImportParams_SetConvertAsComposite(rasterImportParams, 0);
                        UGC.PInvoke.UGRasterImportParams_SetConvertToMultiDataset(rasterImportParams, 1);
                        break;
                    case MultiBandImportMode.Composite:
                        // Composite clears the multi-dataset flag and sets the composite flag; the
                        // getter checks the multi-dataset flag first, so this reads back as
                        // Composite.
                        UGC.PInvoke.UGRasterImportParams_SetConvertToMultiDataset(rasterImportParams, 0);
                        UGC.PInvoke.UGRasterImportParams_SetConvertAsComposite(rasterImportParams, 1);
                        break;
                    // Any value outside the three cases throws InvalidEnumArgumentException before
                    // a native write, so both flags keep their previous state.
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(MultiBandImportMode));
                }
            }
        }

        /// <summary>
        /// 设置或获取一个值，该值表示所要忽略的 TIFF 属性。
        /// </summary>
        public unsafe IgnoreMode IgnoreMode
        {
            get
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }

                // Fetches the native border-ignore mode through the raster parameter view.
                UGC.UGRasterImportParams.IgnoreMode mode =
                    UGC.PInvoke.UGRasterImportParams_GetIgnoreBorder((UGC.UGRasterImportParams*)importParams);
                // Native SIGNAL maps to IgnoreSignal. BORDER maps to public value 2, and any other
                // native mode, NONE included, maps to public value 1.
                if (mode != UGC.UGRasterImportParams.IgnoreMode.SIGNAL)
                {
                    return (IgnoreMode)((mode == UGC.UGRasterImportParams.IgnoreMode.BORDER) ? 2 : 1);
                }
                else
                {
                    return IgnoreMode.IgnoreSignal;
                }
            }
            set
            {
                UGC.UGImportParams* importParams = this.m_pUGImportParams;
                if (importParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }

                // A single cast serves every native call in the switch below.
                UGC.UGRasterImportParams* rasterImportParams = (UGC.UGRasterImportParams*)importParams;
                // Each public value maps to exactly one native mode: IgnoreNone to NONE,
                // IgnoreSignal to SIGNAL and IgnoreBorder to BORDER.
                switch (value)
                {
                    case IgnoreMode.IgnoreNone:
                        UGC.PInvoke.UGRasterImportParams_SetIgnoreBorder(
                            rasterImportParams, UGC.UGRasterImportParams.IgnoreMode.NONE);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        UGC.PInvoke.UGRasterImportParams_SetIgnoreBorder(
                            rasterImportParams, UGC.UGRasterImportParams.IgnoreMode.SIGNAL);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        UGC.PInvoke.UGRasterImportParams_SetIgnoreBorder(
                            rasterImportParams, UGC.UGRasterImportParams.IgnoreMode.BORDER);
                        break;
                    default:
                        // Any other enum value throws InvalidEnumArgumentException and leaves the
                        // native mode unchanged.
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
            }
        }
    }
}
