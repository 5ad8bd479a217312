// Stand-in for the native engine core's SuperMap.Data.Conversion.ImportDataInfoNative (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct ImportDataInfoNative
    {
        internal static unsafe int UGC_UGFeatureClassDefn_GetFeatureType(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "ugc_ugfeatureclassdefn_|featuretype"); }
        internal static unsafe int UGC_UGFeatureClassDefn_GetRecordCount(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "ugc_ugfeatureclassdefn_|recordcount"); }
        internal static unsafe void UGC_UGFeatureClassDefn_ClearInDatasetFields(global::UGC.UGFeatureClassDefn* p0) { }
        internal static unsafe global::OGDC.OgdcFieldInfo* OGDC_OgdcFieldInfo_New() { return default; }
        internal static unsafe void OGDC_OgdcFieldInfo_InitField(global::OGDC.OgdcFieldInfo* p0, global::OGDC.OgdcFieldInfo* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe void UGC_UGFeatureClassDefn_AddInDatasetField(global::UGC.UGFeatureClassDefn* p0, global::OGDC.OgdcFieldInfo* p1) { NativeBlock.Set(p0, "ugc_ugfeatureclassdefn_addindata|field", (IntPtr)p1); }
        internal static unsafe void OGDC_OgdcFieldInfo_Destroy(global::OGDC.OgdcFieldInfo* p0) { }
        internal static unsafe void Delete(global::OGDC.OgdcFieldInfo* p0) { }
    }
}
