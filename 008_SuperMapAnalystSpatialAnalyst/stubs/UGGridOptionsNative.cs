// Stand-in for the native engine core's UGGridOptionsNative (part 008): no native engine behind it; the settings are kept in the
// stand-in's options block (GeoCore.UGGridOptions) and read back as set.
using System;

internal unsafe struct UGGridOptionsNative
{
    internal static double UGC_UGGridOptions_GetAnisotropy(global::GeoCore.UGGridOptions* p0) { return p0->Anisotropy; }
    internal static double UGC_UGGridOptions_GetMean(global::GeoCore.UGGridOptions* p0) { return p0->Mean; }
    internal static double UGC_UGGridOptions_GetNugget(global::GeoCore.UGGridOptions* p0) { return p0->Nugget; }
    internal static double UGC_UGGridOptions_GetRange(global::GeoCore.UGGridOptions* p0) { return p0->Range; }
    internal static double UGC_UGGridOptions_GetSill(global::GeoCore.UGGridOptions* p0) { return p0->Sill; }
    internal static double UGC_UGGridOptions_GetSmooth(global::GeoCore.UGGridOptions* p0) { return p0->Smooth; }
    internal static double UGC_UGGridOptions_GetTension(global::GeoCore.UGGridOptions* p0) { return p0->Tension; }
    internal static global::SuperMap.Analyst.SpatialAnalyst.Exponent UGC_UGGridOptions_GetExponent(global::GeoCore.UGGridOptions* p0) { return (global::SuperMap.Analyst.SpatialAnalyst.Exponent)p0->ExponentValue; }
    internal static global::SuperMap.Analyst.SpatialAnalyst.VariogramMode UGC_UGGridOptions_GetVariogramMode(global::GeoCore.UGGridOptions* p0) { return (global::SuperMap.Analyst.SpatialAnalyst.VariogramMode)p0->VariogramModeValue; }
    internal static void UGC_UGGridOptions_SetAnisotropy(global::GeoCore.UGGridOptions* p0, double p1) { p0->Anisotropy = p1; }
    internal static void UGC_UGGridOptions_SetBarrierDataset(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGDatasetRaster* p1) { }
    internal static void UGC_UGGridOptions_SetExponent(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGGridOptions.Exponent p1) { p0->ExponentValue = (int)p1; }
    internal static void UGC_UGGridOptions_SetInterpolationMethod(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGGridOptions.InterpolationMethods p1) { p0->Method = p1; }
    internal static void UGC_UGGridOptions_SetMean(global::GeoCore.UGGridOptions* p0, double p1) { p0->Mean = p1; }
    internal static void UGC_UGGridOptions_SetNugget(global::GeoCore.UGGridOptions* p0, double p1) { p0->Nugget = p1; }
    internal static void UGC_UGGridOptions_SetRange(global::GeoCore.UGGridOptions* p0, double p1) { p0->Range = p1; }
    internal static void UGC_UGGridOptions_SetSill(global::GeoCore.UGGridOptions* p0, double p1) { p0->Sill = p1; }
    internal static void UGC_UGGridOptions_SetSmooth(global::GeoCore.UGGridOptions* p0, double p1) { p0->Smooth = p1; }
    internal static void UGC_UGGridOptions_SetTension(global::GeoCore.UGGridOptions* p0, double p1) { p0->Tension = p1; }
    internal static void UGC_UGGridOptions_SetVariogramMode(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGGridOptions.VariogramMode p1) { p0->VariogramModeValue = (int)p1; }
}
