// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCImportSettingMAPGISNative (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCImportSettingMAPGISNative
    {
        internal static unsafe void UGC_SetUGCImportParamsImportMode(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "ugc_|ugcimportparamsimportmode", p1); }
        internal static unsafe void UGC_CopyImportSettingMAPGIS(global::System.IntPtr p0, global::System.IntPtr p1) { NativeBlock.Copy((void*)p0, (void*)p1); }
        internal static unsafe int UGC_GetUGCImportParamsImportMode(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|ugcimportparamsimportmode"); }
        internal static unsafe void UGC_SetUGCImportParamsImportMode(global::System.IntPtr p0, int p1) { NativeBlock.Set((void*)p0, "ugc_|ugcimportparamsimportmode", p1); }
    }
}
