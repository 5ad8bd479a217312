// Stand-in for the native engine core's UGC.SlopeMap (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGC
{
    internal unsafe static class SlopeMap
    {
        internal static unsafe int Method_GetColorDictTable(int p0, void* p1) { return default; }
        internal static unsafe int Method_SetCoverageRegion(void* p0, void* p1) { return default; }
        internal static unsafe int Method_get_ArrowMove(void* p0) { return default; }
        internal static unsafe uint* Method_get_BorderColor(void* p0) { return (uint*)NativeZero.Block; }
        internal static unsafe int Method_get_BorderVisible(void* p0) { return default; }
        internal static unsafe int Method_get_ColorDictTable(void* p0) { return default; }
        internal static unsafe int Method_get_DisplayStyle(void* p0) { return default; }
        internal static unsafe int Method_get_MaxVisibleSlope(void* p0) { return default; }
        internal static unsafe int Method_get_MinVisibleSlope(void* p0) { return default; }
        internal static unsafe int Method_get_Opacity(void* p0) { return default; }
        internal static unsafe int Method_put_ArrowMove(void* p0, byte p1) { return default; }
        internal static unsafe int Method_put_BorderVisible(void* p0, byte p1) { return default; }
        internal static unsafe int Method_put_ColorDictTable(void* p0, void* p1) { return default; }
        internal static unsafe int Method_put_DisplayStyle(void* p0, global::UGC.UGSlopeMap.DisplayMode p1) { return default; }
        internal static unsafe int Method_put_MaxVisibleSlope(void* p0, double p1) { return default; }
        internal static unsafe int Method_put_MinVisibleSlope(void* p0, double p1) { return default; }
        internal static unsafe int Method_put_Opacity(void* p0, double p1) { return default; }
    }
}
