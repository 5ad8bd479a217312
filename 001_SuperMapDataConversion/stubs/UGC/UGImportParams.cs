// Stand-in for the native engine core's UGC.UGImportParams (part 001): the base import parameters, whose values
// live in the native block stand-in (NativeBlock); public, as ImportSetting's protected handle names it.
using System;

namespace UGC
{
    public unsafe struct UGImportParams
    {
        internal enum ImportMode
        {
        Grid,
        CAD,
        CSV,
        GRID,
        VECTOR,
        Raster,
        ModeGIS,
        ModeCAD,
        AsGrid,
        AsDataset,
        NonCAD,
        Cad,
        ModeIMG,
        ModeGrid,
        iptSaveAsRaster,
        iptSaveAsGrid,
        IM_Grid,
        IM_MapCache,
        IMAGE,
        }
        internal enum ImportingTextAs
        {
            ImportingAsCAD,
            ImportingAsTT,
        }
        internal static unsafe int GetImportMode(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|importmode"); }
        internal static unsafe void SetImportMode(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "|importmode", p1); }
        internal static unsafe int GetNoData(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|nodata"); }
        internal static unsafe void SetNoData(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|nodata", p1); }
        internal enum ImportType
        {
            sitGRD,
        }
        internal static unsafe void Reset(global::UGC.UGImportParams* p0, global::UGC.UGImportParams* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe int GetIsUseFME(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|usefme"); }
        internal static unsafe void SetIsUseFME(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|usefme", p1); }
        internal static unsafe int GetSourceFileCharset(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|sourcefilecharset"); }
        internal static unsafe void SetSourceFileCharset(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "|sourcefilecharset", p1); }
        internal static unsafe int GetCodecType(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|codectype"); }
        internal static unsafe void SetCodecType(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "|codectype", p1); }
        internal static unsafe int GetShouldOverlayFeature(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|shouldoverlayfeature"); }
        internal static unsafe int GetIsTruncateFeature(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|truncatefeature"); }
        internal static unsafe void SetShouldOverlayFeature(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|shouldoverlayfeature", p1); }
        internal static unsafe string GetSourceFilePath(global::UGC.UGImportParams* p0) { return NativeBlock.Get<string>(p0, "|sourcefilepath"); }
        internal static unsafe void SetSourceFilePath(global::UGC.UGImportParams* p0, string p1) { NativeBlock.Set(p0, "|sourcefilepath", p1); }
        internal static unsafe string GetTargetDatasetName(global::UGC.UGImportParams* p0) { return NativeBlock.Get<string>(p0, "|targetdatasetname"); }
        internal static unsafe void SetTargetDatasetName(global::UGC.UGImportParams* p0, string p1) { NativeBlock.Set(p0, "|targetdatasetname", p1); }
        internal static unsafe void SetIsTruncateFeature(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|truncatefeature", p1); }
    }
}
