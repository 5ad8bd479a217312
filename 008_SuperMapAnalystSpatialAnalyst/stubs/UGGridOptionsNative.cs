// Stand-in for the native engine core's UGGridOptionsNative (part 008): plain, no native engine behind it.
using System;

internal unsafe struct UGGridOptionsNative
{
    internal static double UGC_UGGridOptions_GetAnisotropy(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static double UGC_UGGridOptions_GetMean(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static double UGC_UGGridOptions_GetNugget(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static double UGC_UGGridOptions_GetRange(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static double UGC_UGGridOptions_GetSill(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static double UGC_UGGridOptions_GetSmooth(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static double UGC_UGGridOptions_GetTension(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static global::SuperMap.Analyst.SpatialAnalyst.Exponent UGC_UGGridOptions_GetExponent(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static global::SuperMap.Analyst.SpatialAnalyst.VariogramMode UGC_UGGridOptions_GetVariogramMode(global::GeoCore.UGGridOptions* p0) { return default; }
    internal static void UGC_UGGridOptions_SetAnisotropy(global::GeoCore.UGGridOptions* p0, double p1) { }
    internal static void UGC_UGGridOptions_SetBarrierDataset(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGDatasetRaster* p1) { }
    internal static void UGC_UGGridOptions_SetExponent(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGGridOptions.Exponent p1) { }
    internal static void UGC_UGGridOptions_SetInterpolationMethod(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGGridOptions.InterpolationMethods p1) { }
    internal static void UGC_UGGridOptions_SetMean(global::GeoCore.UGGridOptions* p0, double p1) { }
    internal static void UGC_UGGridOptions_SetNugget(global::GeoCore.UGGridOptions* p0, double p1) { }
    internal static void UGC_UGGridOptions_SetRange(global::GeoCore.UGGridOptions* p0, double p1) { }
    internal static void UGC_UGGridOptions_SetSill(global::GeoCore.UGGridOptions* p0, double p1) { }
    internal static void UGC_UGGridOptions_SetSmooth(global::GeoCore.UGGridOptions* p0, double p1) { }
    internal static void UGC_UGGridOptions_SetTension(global::GeoCore.UGGridOptions* p0, double p1) { }
    internal static void UGC_UGGridOptions_SetVariogramMode(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGGridOptions.VariogramMode p1) { }
}
