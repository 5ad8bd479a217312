// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCImportSettingSITNative (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCImportSettingSITNative
    {
        internal static unsafe void UGC_CopyImportSettingSIT(global::System.IntPtr p0, global::System.IntPtr p1) { NativeBlock.Copy((void*)p0, (void*)p1); }
        internal static unsafe int UGC_GetUGCRasterImportParams_IgnoreMode(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugcrasterimportparams_ignoremode"); }
        internal static unsafe void UGC_SetUGCRasterImportParams_IgnoreMode(global::System.IntPtr p0, int p1) { NativeBlock.Set((void*)p0, "ugc_|ugcrasterimportparams_ignoremode", p1); }
        internal static unsafe int UGC_GetUGCTifImportParams_isTifToRGB(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugctifimportparams_istiftorgb"); }
        internal static unsafe int UGC_GetUGCTifImportParams_modeTifToDataset(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "ugc_|ugctifimportparams_modetiftodataset"); }
        internal static unsafe void UGC_SetUGCTifImportParams_isTifToRGB(global::System.IntPtr p0, int p1) { NativeBlock.Set((void*)p0, "ugc_|ugctifimportparams_istiftorgb", p1); }
        internal static unsafe void UGC_SetUGCTifImportParams_modeTifToDataset(global::System.IntPtr p0, int p1) { NativeBlock.Set((void*)p0, "ugc_|ugctifimportparams_modetiftodataset", p1); }
    }
}
