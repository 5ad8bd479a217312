// Stand-in for the native engine core's UGC.UGLayout (part 036): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGLayout
    {
        internal static unsafe int GetRulerVisible(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe uint GetRulerBackColor(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe int GetPortraitDirection(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetRulerVisible(global::UGC.UGLayout* p0, byte p1) { }
        internal static unsafe void SetRulerBackColor(global::UGC.UGLayout* p0, uint p1) { }
        internal static unsafe void SetPaperOrientation(global::UGC.UGLayout* p0, byte p1) { }
        internal static unsafe uint GetRulerScaleColor(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetRulerScaleColor(global::UGC.UGLayout* p0, uint p1) { }
        internal static unsafe uint GetRulerFontColor(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetRulerFontColor(global::UGC.UGLayout* p0, uint p1) { }
        internal static unsafe double GetRulerDistance(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe double GetRulerSize(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe int GetRulerLineVisible(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetRulerLineVisible(global::UGC.UGLayout* p0, byte p1) { }
        internal static unsafe sbyte GetPrintPaperSize(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetPaperSize(global::UGC.UGLayout* p0, int p1) { }
        internal static unsafe int GetRulerMarginLeft(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe int GetRulerMarginRight(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe int GetRulerMarginBottom(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe int GetRulerMarginTop(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetRulerMarginLeft(global::UGC.UGLayout* p0, int p1) { }
        internal static unsafe void SetRulerMarginRight(global::UGC.UGLayout* p0, int p1) { }
        internal static unsafe void SetRulerMarginBottom(global::UGC.UGLayout* p0, int p1) { }
        internal static unsafe void SetRulerMarginTop(global::UGC.UGLayout* p0, int p1) { }
        internal static unsafe int GetPageVisible(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetPageVisible(global::UGC.UGLayout* p0, byte p1) { }
        internal static unsafe int GetPaperGridVisibility(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetPaperGridVisibility(global::UGC.UGLayout* p0, byte p1) { }
        internal static unsafe int GetPaperGridSnappable(global::UGC.UGLayout* p0) { return default; }
        internal static unsafe void SetPaperGridSnappable(global::UGC.UGLayout* p0, byte p1) { }
        internal static unsafe void RemoveRulerLines(global::UGC.UGLayout* p0, int p1, int p2) { }
        internal static unsafe void RemoveAllRulerLines(global::UGC.UGLayout* p0) { }
        internal static unsafe void SetRulerDistance(global::UGC.UGLayout* p0, double p1) { }
        internal static unsafe void SetRulerSize(global::UGC.UGLayout* p0, double p1) { }
    }
}
