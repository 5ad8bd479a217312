// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCImportSettingRAWNative (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCImportSettingRAWNative
    {
        internal static unsafe void UGC_CopyImportSettingRAW(global::System.IntPtr p0, global::System.IntPtr p1) { NativeBlock.Copy((void*)p0, (void*)p1); }
        internal static unsafe int UGC_GetUGCRasterImportParams_isBuiltPyramid(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugcrasterimportparams_isbuiltpyramid"); }
        internal static unsafe void UGC_SetUGCRasterImportParams_isBuiltPyramid(global::System.IntPtr p0, byte p1) { NativeBlock.Set((void*)p0, "ugc_|ugcrasterimportparams_isbuiltpyramid", p1); }
        internal static unsafe int UGC_GetUGCRasterImportParams_IgnoreMode(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugcrasterimportparams_ignoremode"); }
        internal static unsafe void UGC_SetUGCRasterImportParams_IgnoreMode(global::System.IntPtr p0, int p1) { NativeBlock.Set((void*)p0, "ugc_|ugcrasterimportparams_ignoremode", p1); }
    }
}
