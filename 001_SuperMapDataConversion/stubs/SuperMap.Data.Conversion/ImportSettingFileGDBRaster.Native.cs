// Stand-in for the native functions that ImportSettingFileGDBRaster declares for itself (its native copy, import mode,
// pyramid and band modes), compiled into the class: they keep their values in the native block stand-in.
using System;
using UGC;

namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingFileGDBRaster
    {
        private static unsafe void RasterImportSettingFileGDBRaster(UGGDBFRasterImportParams* p0, UGGDBFRasterImportParams* p1) { NativeBlock.Copy(p0, p1); }
        private static unsafe int CppGetImportMode(UGImportParams* p0) { return NativeBlock.Get<int>(p0, "importmode"); }
        private static unsafe void CppSetImportMode(UGImportParams* p0, int p1) { NativeBlock.Set(p0, "importmode", p1); }
        private static unsafe byte CppGetBuildPyramid(UGRasterImportParams* p0) { return NativeBlock.Get<byte>(p0, "buildpyramid"); }
        private static unsafe void CppSetBuildPyramid(UGRasterImportParams* p0, byte p1) { NativeBlock.Set(p0, "buildpyramid", p1); }
        private static unsafe int CPPGetMultiBandImportModeAsComp(UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "composite"); }
        private static unsafe void CppSetMultBandImportModeAsComp(UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "composite", p1); }
        private static unsafe int CheckIfMultiBand(UGRasterImportParams* p0) { return NativeBlock.Get<bool>(p0, "multiband") ? 1 : 0; }
        private static unsafe void CppSetMultBandImportModeAsMultiBand(UGRasterImportParams* p0, bool p1) { NativeBlock.Set(p0, "multiband", p1); }
    }
}
