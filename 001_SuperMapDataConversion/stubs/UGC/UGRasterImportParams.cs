// Stand-in for the native engine core's UGC.UGRasterImportParams (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace UGC
{
    internal unsafe struct UGRasterImportParams
    {
        internal enum IgnoreMode
        {
        IgnoreSignal,
        IgnoreBorder,
        IgnoreNone,
        ignNONDATA,
        ignBORDER,
        ignNO,
        IgnoreValue1,
        IgnoreBorderValue,
        NotIgnore,
        iggNoData,
        iggBorder,
        iggNothing,
        IM_IgnoreSignal,
        IM_IgnoreBorder,
        IM_IgnoreNull,
        SIGNAL,
        BORDER,
        NONE,
        IM_Signal,
        IM_Border,
        IM_None,
        }
        internal static unsafe byte GetIsPyramidBuilt(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<byte>(p0, "|pyramidbuilt"); }
        internal static unsafe void SetIsPyramidBuilt(global::UGC.UGRasterImportParams* p0, byte p1) { NativeBlock.Set(p0, "|pyramidbuilt", p1); }
        internal static unsafe int IsComposition(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|composition"); }
        internal static unsafe int GetIsSplit(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|split"); }
        internal static unsafe void SetIsComposition(global::UGC.UGRasterImportParams* p0, byte p1) { NativeBlock.Set(p0, "|composition", p1); }
        internal static unsafe void SetIsSplit(global::UGC.UGRasterImportParams* p0, byte p1) { NativeBlock.Set(p0, "|split", p1); }
        internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode GetIgnoreStyle(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "|ignorestyle"); }
        internal static unsafe void SetIgnoreStyle(global::UGC.UGRasterImportParams* p0, object p1) { NativeBlock.Set(p0, "|ignorestyle", p1); }
        internal static unsafe int IsBuildPyramids(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|buildpyramids"); }
        internal static unsafe void BuildPyramids(global::UGC.UGRasterImportParams* p0, byte p1) { }
        internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode GetIgnoreMode(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "|ignoremode"); }
        internal static unsafe void SetIgnoreMode(global::UGC.UGRasterImportParams* p0, object p1) { NativeBlock.Set(p0, "|ignoremode", p1); }
    }
}
