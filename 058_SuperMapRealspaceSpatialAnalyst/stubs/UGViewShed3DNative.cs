// Stand-in for the native engine core's UGViewShed3DNative (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGViewShed3DNative
{
    internal static unsafe int UGC__UGViewShed3D_GetDirection(void* p0) { return default; }
    internal static unsafe int UGC__UGViewShed3D_GetDistance(void* p0) { return default; }
    internal static unsafe uint UGC__UGViewShed3D_GetHiddenAreaColor(void* p0) { return default; }
    internal static unsafe uint UGC__UGViewShed3D_GetHintLineColor(void* p0) { return default; }
    internal static unsafe int UGC__UGViewShed3D_GetHorizontalFov(void* p0) { return default; }
    internal static unsafe short UGC__UGViewShed3D_GetInViewport(void* p0) { return default; }
    internal static unsafe int UGC__UGViewShed3D_GetPitch(void* p0) { return default; }
    internal static unsafe int UGC__UGViewShed3D_GetQuality(void* p0) { return default; }
    internal static unsafe int UGC__UGViewShed3D_GetVerticalFov(void* p0) { return default; }
    internal static unsafe uint UGC__UGViewShed3D_GetVisibleAreaColor(void* p0) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetDirection(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetDistance(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetHorizontalFov(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetInViewport(void* p0, short p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetPitch(void* p0, double p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetQuality(void* p0, global::UGC.UGRenderObject.AnalysisQuality p1) { return default; }
    internal static unsafe int UGC__UGViewShed3D_SetVerticalFov(void* p0, double p1) { return default; }
}
