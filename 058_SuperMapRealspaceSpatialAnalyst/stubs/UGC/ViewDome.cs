// Stand-in for the native engine core's UGC.ViewDome (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGC
{
    internal unsafe static class ViewDome
    {
        internal static unsafe int Method_get_DisplayStyle(void* p0) { return default; }
        internal static unsafe int Method_get_Distance(void* p0) { return default; }
        internal static unsafe int Method_get_DomeType(void* p0) { return default; }
        internal static unsafe int Method_get_Quality(void* p0) { return default; }
        internal static unsafe uint* Method_get_ViewDomeColor(void* p0) { return (uint*)NativeZero.Block; }
        internal static unsafe uint* Method_get_ViewDomeLineColor(void* p0) { return (uint*)NativeZero.Block; }
        internal static unsafe int Method_put_DisplayStyle(void* p0, global::UGC.UGViewDome.UGDisplayMode p1) { return default; }
        internal static unsafe int Method_put_Distance(void* p0, double p1) { return default; }
        internal static unsafe int Method_put_DomeType(void* p0, global::UGC.UGViewDome.UGDomeType p1) { return default; }
        internal static unsafe int Method_put_Quality(void* p0, global::UGC.UGRenderObject.AnalysisQuality p1) { return default; }
    }
}
