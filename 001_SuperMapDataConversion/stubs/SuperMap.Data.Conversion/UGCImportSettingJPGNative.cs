// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCImportSettingJPGNative (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCImportSettingJPGNative
    {
        internal static unsafe void UGC_CopyImportSettingJPG(global::System.IntPtr p0, global::System.IntPtr p1) { NativeBlock.Copy((void*)p0, (void*)p1); }
        internal static unsafe int UGC_GetUGCRasterImportParams_isBuiltPyramid(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugcrasterimportparams_isbuiltpyramid"); }
        internal static unsafe void UGC_SetUGCRasterImportParams_isBuiltPyramid(global::System.IntPtr p0, byte p1) { NativeBlock.Set((void*)p0, "ugc_|ugcrasterimportparams_isbuiltpyramid", p1); }
        internal static unsafe int UGC_GetUGCJpgImportParams_isJpgToRGB(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugcjpgimportparams_isjpgtorgb"); }
        internal static unsafe int UGC_GetUGCJpgImportParams_modeJpgToDataset(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "ugc_|ugcjpgimportparams_modejpgtodataset"); }
        internal static unsafe void UGC_SetUGCJpgImportParams_isJpgToRGB(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "ugc_|ugcjpgimportparams_isjpgtorgb", p1); }
        internal static unsafe void UGC_SetUGCJpgImportParams_modeJpgToDataset(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "ugc_|ugcjpgimportparams_modejpgtodataset", p1); }
        internal static unsafe int UGC_GetUGCRasterImportParams_IgnoreMode(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugcrasterimportparams_ignoremode"); }
        internal static unsafe void UGC_SetUGCRasterImportParams_IgnoreMode(global::System.IntPtr p0, int p1) { NativeBlock.Set((void*)p0, "ugc_|ugcrasterimportparams_ignoremode", p1); }
    }
}
