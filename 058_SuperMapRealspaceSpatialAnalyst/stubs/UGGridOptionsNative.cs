// Stand-in for the native engine core's UGGridOptionsNative (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGGridOptionsNative
{
    internal static unsafe int UGC__UGGridOptions_GetNugget(void* p0) { return default; }
    internal static unsafe int UGC__UGGridOptions_GetRange(void* p0) { return default; }
    internal static unsafe int UGC__UGGridOptions_GetSill(void* p0) { return default; }
    internal static unsafe int UGC__UGGridOptions_GetVariogramMode(void* p0) { return default; }
    internal static unsafe int UGC__UGGridOptions_SetInterpolationMethod(void* p0, global::UGC.UGGridOptions.InterpolationMethods p1) { return default; }
    internal static unsafe int UGC__UGGridOptions_SetNugget(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGGridOptions_SetRange(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGGridOptions_SetSill(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGGridOptions_SetVariogramMode(void* p0, global::UGC.UGGridOptions.VariogramMode p1) { return default; }
}
