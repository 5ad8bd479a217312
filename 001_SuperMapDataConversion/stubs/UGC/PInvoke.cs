// Stand-in for the native engine core's UGC.PInvoke (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace UGC
{
    /// <summary>
    /// Gives the import-parameter types flat static accessors over values kept per pointer in
    /// NativeBlock. Getters call NativeBlock.Get with a text key of the form type prefix, bar,
    /// setting name. Setters call NativeBlock.Set with the same key, so a value written through one
    /// can be read back through its partner. Reset methods hand both pointers to NativeBlock.Copy.
    /// A renamed key must be changed in both getter and setter, or the read will not find the
    /// written value.
    /// </summary>
    internal unsafe struct PInvoke
    {
        /// <summary>
        /// Stores the topology conversion mode as a plain int under the key that
        /// UGImportParams_GetConvertTopoType reads.
        /// </summary>
        internal static unsafe void UGImportParams_SetConvertTopoType(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "ugimportparams_|converttopotype", p1); }
        /// <summary>
        /// Forwards both parameter blocks to NativeBlock.Copy in the order received, so the
        /// argument order decides which block is the copy source.
        /// </summary>
        internal static unsafe void UGDxfImportParams_Reset(global::UGC.UGDxfImportParams* p0, global::UGC.UGDxfImportParams* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe int UGImportParams_GetConvertTopoType(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "ugimportparams_|converttopotype"); }
        /// <summary>
        /// Flag getters in this group return int, so callers compare against zero rather than
        /// receiving a bool.
        /// </summary>
        internal static unsafe int UGAcadImportParams_IsBlockTransAsPoint(global::UGC.UGAcadImportParams* p0) { return NativeBlock.Get<int>(p0, "ugacadimportparams_|blocktransaspoint"); }
        internal static unsafe void UGAcadImportParams_BlockTransAsPoint(global::UGC.UGAcadImportParams* p0, byte p1) { }
        internal static unsafe int UGAcadImportParams_IsLWPLineWidthIgnored(global::UGC.UGAcadImportParams* p0) { return NativeBlock.Get<int>(p0, "ugacadimportparams_|lwplinewidthignored"); }
        /// <summary>
        /// The flag arrives as a byte but is read back through Get&lt;int&gt;, so the stored value
        /// and the read type differ in width.
        /// </summary>
        internal static unsafe void UGAcadImportParams_SetLWPLineWidthIgnored(global::UGC.UGAcadImportParams* p0, byte p1) { NativeBlock.Set(p0, "ugacadimportparams_|lwplinewidthignored", p1); }
        /// <summary>
        /// Read back as int although SetCurveSegments accepts a uint; a count above int.MaxValue
        /// would not fit the returned type.
        /// </summary>
        internal static unsafe int UGAcadImportParams_GetCurveSegments(global::UGC.UGAcadImportParams* p0) { return NativeBlock.Get<int>(p0, "ugacadimportparams_|curvesegments"); }
        /// <summary>
        /// Writes the unsigned segment count under the same key that GetCurveSegments reads.
        /// </summary>
        internal static unsafe void UGAcadImportParams_SetCurveSegments(global::UGC.UGAcadImportParams* p0, uint p1) { NativeBlock.Set(p0, "ugacadimportparams_|curvesegments", p1); }
        internal static unsafe int UGAcadImportParams_IsExternalReferenceIgnored(global::UGC.UGAcadImportParams* p0) { return NativeBlock.Get<int>(p0, "ugacadimportparams_|externalreferenceignored"); }
        internal static unsafe void UGAcadImportParams_ExternalReferenceIgnored(global::UGC.UGAcadImportParams* p0, byte p1) { }
        internal static unsafe void UGAcadImportParams_OnlyDisplayStyle(global::UGC.UGAcadImportParams* p0, byte p1) { }
        internal static unsafe int UGAcadImportParams_IsHiddenLayerTransed(global::UGC.UGAcadImportParams* p0) { return NativeBlock.Get<int>(p0, "ugacadimportparams_|hiddenlayertransed"); }
        internal static unsafe void UGAcadImportParams_InvisibleLayerTransed(global::UGC.UGAcadImportParams* p0, byte p1) { }
        internal static unsafe int UGAcadImportParams_IsBlockAttributeIgnored(global::UGC.UGAcadImportParams* p0) { return NativeBlock.Get<int>(p0, "ugacadimportparams_|blockattributeignored"); }
        internal static unsafe void UGAcadImportParams_BlockAttributeIgnored(global::UGC.UGAcadImportParams* p0, byte p1) { }
        internal static unsafe int UGAcadImportParams_IsImportAs3D(global::UGC.UGAcadImportParams* p0) { return NativeBlock.Get<int>(p0, "ugacadimportparams_|importas3d"); }
        /// <summary>
        /// Pairs with IsImportAs3D through the importas3d key; the byte written here comes back as
        /// an int.
        /// </summary>
        internal static unsafe void UGAcadImportParams_SetImportAs3D(global::UGC.UGAcadImportParams* p0, byte p1) { NativeBlock.Set(p0, "ugacadimportparams_|importas3d", p1); }
        internal static unsafe int UGImportParams_ConvertEmptyDataset(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|ugimportparams_convertemptydataset"); }
        internal static unsafe void UGImportParams_SetConvertEmptyDataset(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "ugimportparams_|convertemptydataset", p1); }
        internal static unsafe void UGAcadImportParams_InvisibleLayerTransed(global::UGC.UGAcadImportParams* p0, int p1) { }
        /// <summary>
        /// Same copy path as the DXF Reset: both pointers go to NativeBlock.Copy unchanged.
        /// </summary>
        internal static unsafe void UGDwgImportParams_Reset(global::UGC.UGDwgImportParams* p0, global::UGC.UGDwgImportParams* p1) { NativeBlock.Copy(p0, p1); }
        /// <summary>
        /// GeoTIFF parameters reset by the same NativeBlock.Copy call as the CAD formats.
        /// </summary>
        internal static unsafe void UGGTiffImportParams_Reset(global::UGC.UGGTiffImportParams* p0, global::UGC.UGGTiffImportParams* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe int UGRasterImportParams_GetBuildPyramidFlag(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "ugrasterimportparams_|buildpyramidflag"); }
        /// <summary>
        /// Raster flags use the ugrasterimportparams_ prefix, keeping them apart from the CAD keys
        /// even when the setting names match.
        /// </summary>
        internal static unsafe void UGRasterImportParams_SetBuildPyramidFlag(global::UGC.UGRasterImportParams* p0, byte p1) { NativeBlock.Set(p0, "ugrasterimportparams_|buildpyramidflag", p1); }
        internal static unsafe int UGRasterImportParams_GetConvertToMultiDataset(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "ugrasterimportparams_|converttomultidataset"); }
        internal static unsafe int UGRasterImportParams_GetConvertAsComposite(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "ugrasterimportparams_|convertascomposite"); }
        /// <summary>
        /// Unlike the byte flags above, this raster setter takes an int, so the written and read
        /// types match.
        /// </summary>
        internal static unsafe void UGRasterImportParams_SetConvertToMultiDataset(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "ugrasterimportparams_|converttomultidataset", p1); }
        internal static unsafe void UGRasterImportParams_SetConvertAsComposite(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "ugrasterimportparams_|convertascomposite", p1); }
        /// <summary>
        /// Reads the border mode back as the nested IgnoreMode enum type instead of as an int.
        /// </summary>
        internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode UGRasterImportParams_GetIgnoreBorder(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "ugrasterimportparams_|ignoreborder"); }
        /// <summary>
        /// Takes the mode as object, so any value compiles here; the getter then reads it back as
        /// IgnoreMode.
        /// </summary>
        internal static unsafe void UGRasterImportParams_SetIgnoreBorder(global::UGC.UGRasterImportParams* p0, object p1) { NativeBlock.Set(p0, "ugrasterimportparams_|ignoreborder", p1); }
    }
}
