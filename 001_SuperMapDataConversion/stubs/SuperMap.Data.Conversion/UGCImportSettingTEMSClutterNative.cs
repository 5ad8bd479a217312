// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCImportSettingTEMSClutterNative (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCImportSettingTEMSClutterNative
    {
        internal static unsafe void UGC_CopyImportSettingTEMSClutter(global::System.IntPtr p0, global::System.IntPtr p1) { NativeBlock.Copy((void*)p0, (void*)p1); }
    }
}
