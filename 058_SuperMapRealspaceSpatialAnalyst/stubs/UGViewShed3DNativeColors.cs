// Stand-in for the native engine core's UGViewShed3DNative colour setters (part 058): plain, nothing is kept.
using System;

internal static unsafe partial class UGViewShed3DNative
{
    internal static unsafe int UGC__UGViewShed3D_SetVisibleAreaColor(void* p0, uint p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetHiddenAreaColor(void* p0, uint p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetHintLineColor(void* p0, uint p1) { return default; }
}
