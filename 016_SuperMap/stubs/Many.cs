// Stand-in for the native engine core's .Many (part 016): plain, no native engine behind it; a chart setting keeps its values
// in its own block (Module1.bqwn): the whole numbers first, then the single and double precision ones, its flags from byte 48 on.
using System;
    internal unsafe struct Many
    {
        internal static unsafe int GetDCategory(global::UGC.UGChartSetting* p0) { return *(int*)p0; }
        internal static unsafe void SetDCategory(global::UGC.UGChartSetting* p0, global::UGC.UGChartDisplayCategory.UGS52DisplayCategory p1) { *(int*)p0 = (int)p1; }
        internal static unsafe int GetColorMode(global::UGC.UGChartSetting* p0) { return *((int*)p0 + 1); }
        internal static unsafe void SetColorMode(global::UGC.UGChartSetting* p0, global::UGC.UGChartColorMode.UGS52ColorMode p1) { *((int*)p0 + 1) = (int)p1; }
        internal static unsafe int IsSimplifiedMarker(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 48); }
        internal static unsafe void SetIsSimplifiedMarker(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 48) = p1; }
        internal static unsafe int IsSymbolizedAreaBoundary(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 49); }
        internal static unsafe void SetIsSymbolizedAreaBoundary(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 49) = p1; }
        internal static unsafe double GetFontSize(global::UGC.UGChartSetting* p0) { return *((double*)p0 + 4); }
        internal static unsafe void SetFontSize(global::UGC.UGChartSetting* p0, double p1) { *((double*)p0 + 4) = p1; }
        internal static unsafe int GetTextMessage(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 50); }
        internal static unsafe void SetTextMessage(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 50) = p1; }
        internal static unsafe int GetDisplaySounding(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 51); }
        internal static unsafe void SetDisplaySounding(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 51) = p1; }
        internal static unsafe int GetMinVisibleValid(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 52); }
        internal static unsafe void SetMinVisibleValid(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 52) = p1; }
        internal static unsafe int GetIsDisplayTextNative(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 53); }
        internal static unsafe void SetisDisplayTextNative(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 53) = p1; }
        internal static unsafe int IsDisplayMetaobject(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 54); }
        internal static unsafe void SetIsDisplayMetaobject(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 54) = p1; }
        internal static unsafe int GetIsDisplayCellName(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 55); }
        internal static unsafe void SetIsDisplayCellName(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 55) = p1; }
        internal static unsafe int DisplaySafetyContourLabel(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 56); }
        internal static unsafe void SetDisplaySafetyContourLabel(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 56) = p1; }
        internal static unsafe double GetSafetyContour(global::UGC.UGChartSetting* p0) { return *((float*)p0 + 3); }
        internal static unsafe void SetSafetyContour(global::UGC.UGChartSetting* p0, float p1) { *((float*)p0 + 3) = p1; }
        internal static unsafe double GetShallContour(global::UGC.UGChartSetting* p0) { return *((float*)p0 + 4); }
        internal static unsafe void SetShallContour(global::UGC.UGChartSetting* p0, float p1) { *((float*)p0 + 4) = p1; }
        internal static unsafe double GetDeepContour(global::UGC.UGChartSetting* p0) { return *((float*)p0 + 5); }
        internal static unsafe void SetDeepContour(global::UGC.UGChartSetting* p0, float p1) { *((float*)p0 + 5) = p1; }
        internal static unsafe double GetSafetyDepth(global::UGC.UGChartSetting* p0) { return *((float*)p0 + 6); }
        internal static unsafe void SetSafetyDepth(global::UGC.UGChartSetting* p0, float p1) { *((float*)p0 + 6) = p1; }
        internal static unsafe int GetDisplayOtherContourLabel(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 57); }
        internal static unsafe void SetDisplayOtherContourLabel(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 57) = p1; }
        internal static unsafe int GetDisplayTwoShades(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 58); }
        internal static unsafe void SetDisplayTwoShades(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 58) = p1; }
        internal static unsafe int GetDepthUnit(global::UGC.UGChartSetting* p0) { return *((int*)p0 + 2); }
        internal static unsafe void SetDepthUnit(global::UGC.UGChartSetting* p0, int p1) { *((int*)p0 + 2) = p1; }
        internal static unsafe int GetIsTextClipRegionEnabled(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 59); }
        internal static unsafe void SetIsTextClipRegionEnabled(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 59) = p1; }
        internal static unsafe int GetDisplayLowAccurateMarker(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 60); }
        internal static unsafe void SetDisplayLowAccurateMarker(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 60) = p1; }
        internal static unsafe double GetDisplayScaleFactor(global::UGC.UGChartSetting* p0) { return *((double*)p0 + 5); }
        internal static unsafe void SetDisplayScaleFactor(global::UGC.UGChartSetting* p0, double p1) { *((double*)p0 + 5) = p1; }
        internal static unsafe double GetFillAreaBoundarySize(global::UGC.UGChartSetting* p0) { return *((byte*)p0 + 61); }
        internal static unsafe void SetDisplayBorder(global::UGC.UGChartSetting* p0, byte p1) { *((byte*)p0 + 61) = p1; }
    }
