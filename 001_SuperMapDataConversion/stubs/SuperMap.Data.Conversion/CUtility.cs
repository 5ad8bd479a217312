// Stand-in for the native engine core's SuperMap.Data.Conversion.CUtility (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct CUtility
    {
        internal static unsafe void UGECWImportParamsCopy(global::UGC.UGECWImportParams* p0, global::UGC.UGECWImportParams* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode getUGIgnoreMode(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "|ugignoremode"); }
        internal static unsafe void setUGIgnoreMode(global::UGC.UGRasterImportParams* p0, global::UGC.UGRasterImportParams.IgnoreMode p1) { NativeBlock.Set(p0, "|ugignoremode", p1); }
        internal static unsafe global::UGC.UGImportParams.ImportType getUGFileType(global::UGC.UGImportParams* p0) { return NativeBlock.Get<global::UGC.UGImportParams.ImportType>(p0, "|ugfiletype"); }
        internal static unsafe global::UGC.UGImportParams.ImportMode getUGImportMode(global::UGC.UGImportParams* p0) { return NativeBlock.Get<global::UGC.UGImportParams.ImportMode>(p0, "|ugimportmode"); }
        internal static unsafe void setUGImportMode(global::UGC.UGImportParams* p0, global::UGC.UGImportParams.ImportMode p1) { NativeBlock.Set(p0, "|ugimportmode", p1); }
        internal static unsafe int getUGCompositeRGB(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|ugcompositergb"); }
        internal static unsafe int getUGMakeBandToFile(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|ugmakebandtofile"); }
        internal static unsafe void setUGMakeBandToFile(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "|ugmakebandtofile", p1); }
        internal static unsafe void setUGCompositeRGB(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "|ugcompositergb", p1); }
    }
}
