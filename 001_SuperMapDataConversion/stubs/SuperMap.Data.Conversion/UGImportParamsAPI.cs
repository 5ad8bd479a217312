// Stand-in for the native engine core's SuperMap.Data.Conversion.UGImportParamsAPI (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGImportParamsAPI
    {
        internal static unsafe void UGNetCDFImportParamsAssign(global::UGC.UGNetCDFImportParams* p0, global::UGC.UGNetCDFImportParams* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe int UGImportParamsGetImportMode(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "ugimportparams|importmode"); }
        internal static unsafe void UGImportParamsSetImportMode(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "ugimportparams|importmode", p1); }
        internal static unsafe int UGRasterImportParamsIsMultiMipMap(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "ugrasterimportparams|multimipmap"); }
        internal static unsafe void UGRasterImportParamsSetMultiMipMap(global::UGC.UGRasterImportParams* p0, byte p1) { NativeBlock.Set(p0, "ugrasterimportparams|multimipmap", p1); }
        internal static unsafe int UGRasterImportParamsIsComposited(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "ugrasterimportparams|composited"); }
        internal static unsafe int UGRasterImportParamsIsMultiBanded(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "ugrasterimportparams|multibanded"); }
        internal static unsafe void UGRasterImportParamsSetMultiBanded(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "ugrasterimportparams|multibanded", p1); }
        internal static unsafe void UGRasterImportParamsSetComposited(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "ugrasterimportparams|composited", p1); }
        internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode UGRasterImportParamsGetIgnoreMode(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "ugrasterimportparams|ignoremode"); }
        internal static unsafe void UGRasterImportParamsSetIgnoreMode(global::UGC.UGRasterImportParams* p0, global::UGC.UGRasterImportParams.IgnoreMode p1) { NativeBlock.Set(p0, "ugrasterimportparams|ignoremode", p1); }
        internal static unsafe void UGHDFSImportParamsAssign(global::UGC.UGHDFSImportParams* p0, global::UGC.UGHDFSImportParams* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe void UGVectorImportParamsSetSpatialIndex(global::UGC.UGVectorImportParams* p0, global::UGC.UGSpatialIndexInfo* p1) { NativeBlock.Set(p0, "ugvectorimportparams|spatialindex", (IntPtr)p1); }
    }
}
