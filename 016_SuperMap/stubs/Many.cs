// Stand-in for the native engine core's .Many (part 016): plain, no native engine behind it.
using System;
    internal unsafe struct Many
    {
        internal static unsafe int GetDCategory(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDCategory(global::UGC.UGChartSetting* p0, global::UGC.UGChartDisplayCategory.UGS52DisplayCategory p1) { }
        internal static unsafe int GetColorMode(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetColorMode(global::UGC.UGChartSetting* p0, global::UGC.UGChartColorMode.UGS52ColorMode p1) { }
        internal static unsafe int IsSimplifiedMarker(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetIsSimplifiedMarker(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int IsSymbolizedAreaBoundary(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetIsSymbolizedAreaBoundary(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe double GetFontSize(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetFontSize(global::UGC.UGChartSetting* p0, double p1) { }
        internal static unsafe int GetTextMessage(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetTextMessage(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int GetDisplaySounding(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDisplaySounding(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int GetMinVisibleValid(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetMinVisibleValid(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int GetIsDisplayTextNative(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetisDisplayTextNative(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int IsDisplayMetaobject(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetIsDisplayMetaobject(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int GetIsDisplayCellName(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetIsDisplayCellName(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int DisplaySafetyContourLabel(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDisplaySafetyContourLabel(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe double GetSafetyContour(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetSafetyContour(global::UGC.UGChartSetting* p0, float p1) { }
        internal static unsafe double GetShallContour(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetShallContour(global::UGC.UGChartSetting* p0, float p1) { }
        internal static unsafe double GetDeepContour(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDeepContour(global::UGC.UGChartSetting* p0, float p1) { }
        internal static unsafe double GetSafetyDepth(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetSafetyDepth(global::UGC.UGChartSetting* p0, float p1) { }
        internal static unsafe int GetDisplayOtherContourLabel(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDisplayOtherContourLabel(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int GetDisplayTwoShades(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDisplayTwoShades(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int GetDepthUnit(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDepthUnit(global::UGC.UGChartSetting* p0, int p1) { }
        internal static unsafe int GetIsTextClipRegionEnabled(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetIsTextClipRegionEnabled(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe int GetDisplayLowAccurateMarker(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDisplayLowAccurateMarker(global::UGC.UGChartSetting* p0, byte p1) { }
        internal static unsafe double GetDisplayScaleFactor(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDisplayScaleFactor(global::UGC.UGChartSetting* p0, double p1) { }
        internal static unsafe double GetFillAreaBoundarySize(global::UGC.UGChartSetting* p0) { return default; }
        internal static unsafe void SetDisplayBorder(global::UGC.UGChartSetting* p0, byte p1) { }
    }
