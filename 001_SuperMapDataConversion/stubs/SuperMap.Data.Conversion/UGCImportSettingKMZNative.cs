// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCImportSettingKMZNative (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCImportSettingKMZNative
    {
        internal static unsafe void UGC_SetUGCImportParamsImportMode(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "ugc_|ugcimportparamsimportmode", p1); }
        internal static unsafe void UGC_CopyImportSettingKMZ(global::System.IntPtr p0, global::System.IntPtr p1) { NativeBlock.Copy((void*)p0, (void*)p1); }
        internal static unsafe int UGC_isUnVisibleObjIgnored_UGCKMZImportParams(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|unvisibleobjignored_ugckmzimportparams"); }
        internal static unsafe void UGC_setUnVisibleObjIgnored_UGCKMZImportParams(global::System.IntPtr p0, byte p1) { NativeBlock.Set((void*)p0, "ugc_|unvisibleobjignored_ugckmzimportparams", p1); }
        internal static unsafe int UGC_isEmptyDataset(global::System.IntPtr p0) { return NativeBlock.Get<int>((void*)p0, "ugc_|emptydataset"); }
        internal static unsafe void UGC_setEmptyDataset(global::System.IntPtr p0, byte p1) { NativeBlock.Set((void*)p0, "ugc_|emptydataset", p1); }
    }
}
