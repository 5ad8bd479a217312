// Stand-in for the native engine core's UGC.UGLayout (part 036): no native engine behind it. The layout's block (NativeObject.New, 64 bytes)
// keeps what it is given (paper size, orientation and dimensions in 0.1 mm, portrait terms, margins, ruler, page, grid, snap) and answers from it.
using System;

namespace UGC
{
    internal unsafe struct UGLayout
    {
        private double Distance, Size;
        private int PaperSize, Portrait, MarginLeft, MarginRight, MarginBottom, MarginTop;
        private uint RulerBackColor, RulerScaleColor, RulerFontColor;
        private byte RulerVisible, PageVisible, GridVisible, GridSnappable, RulerLineVisible;
        // The portrait widths and heights of the paper sizes in the order of SuperMap.Layout.PaperSize (A3 ... Tabloid).
        private static readonly double[] s_widths = { 2970, 2100, 1480, 2570, 1820, 2159, 2159, 2794 };
        private static readonly double[] s_heights = { 4200, 2970, 2100, 3640, 2570, 2794, 3556, 4318 };

        // A new layout: a zeroed block, of paper size code 0 with its width and height.
        internal static global::UGC.UGLayout* New()
        {
            global::UGC.UGLayout* layout = (global::UGC.UGLayout*)NativeObject.New();
            SetPaperSize(layout, 0);
            return layout;
        }
        internal static unsafe int GetRulerVisible(global::UGC.UGLayout* p0) { return p0->RulerVisible; }
        internal static unsafe uint GetRulerBackColor(global::UGC.UGLayout* p0) { return p0->RulerBackColor; }
        internal static unsafe int GetPortraitDirection(global::UGC.UGLayout* p0) { return p0->Portrait; }
        internal static unsafe void SetRulerVisible(global::UGC.UGLayout* p0, byte p1) { p0->RulerVisible = p1; }
        internal static unsafe void SetRulerBackColor(global::UGC.UGLayout* p0, uint p1) { p0->RulerBackColor = p1; }
        internal static unsafe void SetPaperOrientation(global::UGC.UGLayout* p0, byte p1) { p0->Portrait = p1; }
        internal static unsafe uint GetRulerScaleColor(global::UGC.UGLayout* p0) { return p0->RulerScaleColor; }
        internal static unsafe void SetRulerScaleColor(global::UGC.UGLayout* p0, uint p1) { p0->RulerScaleColor = p1; }
        internal static unsafe uint GetRulerFontColor(global::UGC.UGLayout* p0) { return p0->RulerFontColor; }
        internal static unsafe void SetRulerFontColor(global::UGC.UGLayout* p0, uint p1) { p0->RulerFontColor = p1; }
        internal static unsafe double GetRulerDistance(global::UGC.UGLayout* p0) { return p0->Distance; }
        internal static unsafe double GetRulerSize(global::UGC.UGLayout* p0) { return p0->Size; }
        internal static unsafe int GetRulerLineVisible(global::UGC.UGLayout* p0) { return p0->RulerLineVisible; }
        internal static unsafe void SetRulerLineVisible(global::UGC.UGLayout* p0, byte p1) { p0->RulerLineVisible = p1; }
        internal static unsafe sbyte GetPrintPaperSize(global::UGC.UGLayout* p0) { return (sbyte)p0->PaperSize; }
        // A standard size (its code's sign tells the orientation) brings its width and height; a user-defined one keeps them.
        internal static unsafe void SetPaperSize(global::UGC.UGLayout* p0, int p1)
        {
            p0->PaperSize = p1;
            if (Math.Abs(p1) < s_widths.Length)
            {
                p0->Distance = s_widths[Math.Abs(p1)];
                p0->Size = s_heights[Math.Abs(p1)];
            }
        }
        internal static unsafe int GetRulerMarginLeft(global::UGC.UGLayout* p0) { return p0->MarginLeft; }
        internal static unsafe int GetRulerMarginRight(global::UGC.UGLayout* p0) { return p0->MarginRight; }
        internal static unsafe int GetRulerMarginBottom(global::UGC.UGLayout* p0) { return p0->MarginBottom; }
        internal static unsafe int GetRulerMarginTop(global::UGC.UGLayout* p0) { return p0->MarginTop; }
        internal static unsafe void SetRulerMarginLeft(global::UGC.UGLayout* p0, int p1) { p0->MarginLeft = p1; }
        internal static unsafe void SetRulerMarginRight(global::UGC.UGLayout* p0, int p1) { p0->MarginRight = p1; }
        internal static unsafe void SetRulerMarginBottom(global::UGC.UGLayout* p0, int p1) { p0->MarginBottom = p1; }
        internal static unsafe void SetRulerMarginTop(global::UGC.UGLayout* p0, int p1) { p0->MarginTop = p1; }
        internal static unsafe int GetPageVisible(global::UGC.UGLayout* p0) { return p0->PageVisible; }
        internal static unsafe void SetPageVisible(global::UGC.UGLayout* p0, byte p1) { p0->PageVisible = p1; }
        internal static unsafe int GetPaperGridVisibility(global::UGC.UGLayout* p0) { return p0->GridVisible; }
        internal static unsafe void SetPaperGridVisibility(global::UGC.UGLayout* p0, byte p1) { p0->GridVisible = p1; }
        internal static unsafe int GetPaperGridSnappable(global::UGC.UGLayout* p0) { return p0->GridSnappable; }
        internal static unsafe void SetPaperGridSnappable(global::UGC.UGLayout* p0, byte p1) { p0->GridSnappable = p1; }
        internal static unsafe void RemoveRulerLines(global::UGC.UGLayout* p0, int p1, int p2) { }
        internal static unsafe void RemoveAllRulerLines(global::UGC.UGLayout* p0) { }
        internal static unsafe void SetRulerDistance(global::UGC.UGLayout* p0, double p1) { p0->Distance = p1; }
        internal static unsafe void SetRulerSize(global::UGC.UGLayout* p0, double p1) { p0->Size = p1; }
    }
}
