/*
 * Wraps a native FileGDB raster import parameter block, reached through the inherited
 * m_pUGImportParams pointer, in typed .NET properties. Each getter and setter first treats a null
 * pointer as a disposed instance and throws ObjectDisposedException. It then reads or writes the
 * block through static native helpers, casting the pointer to the raster parameter type where a
 * helper needs it. These properties keep no managed copy, so every read reflects the native values
 * at that moment. Reset passes this block and another instance's block to a native helper, then
 * calls the base Reset for the shared settings.
 */
namespace SuperMap.Data.Conversion
{
    using OGDC;
    using SuperMap.Data;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using UGC;

    /// <summary>
    /// 设置导入 FileGDB 栅格数据的信息类。导入操作在设定完导入参数以后进行。
    /// </summary>
    public partial class ImportSettingFileGDBRaster : ImportSetting
    {
       
        /// <summary>
        /// The argument must be non-null, because its native pointer is read and passed on without
        /// checks. The parameter shares the type's name, but the static call below still binds to
        /// the type under C#'s rule for a simple name that matches both a variable and its type.
        /// </summary>
        internal unsafe void Reset(ImportSettingFileGDBRaster ImportSettingFileGDBRaster)
        {
            ImportSettingFileGDBRaster.RasterImportSettingFileGDBRaster((UGGDBFRasterImportParams*) this.m_pUGImportParams, (UGGDBFRasterImportParams*) ImportSettingFileGDBRaster.m_pUGImportParams);
            // Runs after the raster-specific helper, so the subclass block is handled before the
            // shared base settings from the same source.
            base.Reset(ImportSettingFileGDBRaster);
        }

        /// <summary>
        /// 获取或设置是否将栅格数据导入为栅格数据集，若不是，则导入为影像数据集。
        /// </summary>
        public unsafe bool ImportingAsGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    // Reports true only when the native mode equals 3; any other stored mode reads
                    // as false, including one written outside this property.
                    return ImportSettingFileGDBRaster.CppGetImportMode(importParmsPoint) == 3;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBRaster", RS.GetString(RS.HasDisposed));
                }

                // Starts from Raster so that false still writes a definite mode instead of leaving
                // the previous one in place; true switches it to Grid.
                UGImportParams.ImportMode mode =
                    UGImportParams.ImportMode.Raster;
                if (value)
                {
                    mode = UGImportParams.ImportMode.Grid;
                }

                ImportSettingFileGDBRaster.CppSetImportMode(importParmsPoint, (int) mode);
            }
        }

        /// <summary>
        /// 获取或设置是否已经创建金字塔。
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    byte pyramidBuiltValue;
                    // Any nonzero native value counts as built; the byte step collapses it to 0 or
                    // 1 before the bool conversion.
                    if (ImportSettingFileGDBRaster.CppGetBuildPyramid((UGRasterImportParams*) importParmsPoint) == 0)
                    {
                        pyramidBuiltValue = 0;
                    }
                    else
                    {
                        pyramidBuiltValue = 1;
                    }
                    byte pyramidBuilt = pyramidBuiltValue;
                    return pyramidBuilt != 0;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    // Writes exactly 1 or 0, so the getter's nonzero test reads the value back
                    // unchanged.
                    ImportSettingFileGDBRaster.CppSetBuildPyramid((UGRasterImportParams*) importParmsPoint, value ? ((byte) 1) : ((byte) 0));
                }
            }
        }

        /// <summary>
        /// 获取或设置是否将多通道图像导入为单波段图像或者为影像数据集，默认的是单波段图像。
        /// </summary>
        public unsafe SuperMap.Data.Conversion.MultiBandImportMode MultiBandImportMode
        {
            get
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    int compositeFlag;
                    // The composite flag is checked first and wins: when it is set, Composite is
                    // returned whatever the multi-band flag holds.
                    if (ImportSettingFileGDBRaster.CPPGetMultiBandImportModeAsComp((UGRasterImportParams*) importParmsPoint) == 0)
                    {
                        compositeFlag = 0;
                    }
                    else
                    {
                        compositeFlag = 1;
                    }
                    bool isComposite = compositeFlag != 0;
                    int multiBandFlag;
                    if (ImportSettingFileGDBRaster.CheckIfMultiBand((UGRasterImportParams*) this.m_pUGImportParams) == 0)
                    {
                        multiBandFlag = 0;
                    }
                    else
                    {
                        multiBandFlag = 1;
                    }
                    bool isMultiBand = multiBandFlag != 0;
                    int mode;
                    if (isComposite)
                    {
                        return MultiBandImportMode.Composite;
                    }
                    else if (!isMultiBand)
                    {
                        mode = 0;
                    }
                    else
                    {
                        mode = 1;
                    }
                    // Without composite, the multi-band result becomes 0 or 1 and is cast straight
                    // to the enum. The outcome therefore depends on which MultiBandImportMode
                    // members carry the values 0 and 1.
                    return (MultiBandImportMode) mode;
                }
            }

            set
            {
                UGImportParams* importParmsPoint = m_pUGImportParams;
                if (importParmsPoint == null)
                {
                    throw new ObjectDisposedException("ImportSettingFileGDBRaster", RS.GetString(RS.HasDisposed));
                }

                UGRasterImportParams* pUGRasterImportParams = (UGRasterImportParams*) importParmsPoint;

                // Every case writes both flags, so at most one is left on. Clearing composite is
                // what lets SingleBand and MultiBand read back, because the getter returns
                // Composite whenever that flag is set. For example, going from Composite to
                // MultiBand writes composite 0, then multi-band true.
                switch (value)
                {
                    case MultiBandImportMode.SingleBand:
                        ImportSettingFileGDBRaster.CppSetMultBandImportModeAsComp(pUGRasterImportParams, 0);
                        ImportSettingFileGDBRaster.CppSetMultBandImportModeAsMultiBand(pUGRasterImportParams, false);
                        return;
                    case MultiBandImportMode.MultiBand:
                        ImportSettingFileGDBRaster.CppSetMultBandImportModeAsComp(pUGRasterImportParams, 0);
                        ImportSettingFileGDBRaster.CppSetMultBandImportModeAsMultiBand(pUGRasterImportParams, true);
                        return;
                    // The order is reversed here, clearing multi-band before switching composite
                    // on, so composite is the last flag written.
                    case MultiBandImportMode.Composite:
                        ImportSettingFileGDBRaster.CppSetMultBandImportModeAsMultiBand(pUGRasterImportParams, false);
                        ImportSettingFileGDBRaster.CppSetMultBandImportModeAsComp(pUGRasterImportParams, 1);
                        return;
                    // Any value other than the three handled members throws before the native
                    // block is touched.
                    default:
                        throw new InvalidEnumArgumentException("value", (int) value, typeof(SuperMap.Data.Conversion.MultiBandImportMode));
                }

            }
        }
    }
}
