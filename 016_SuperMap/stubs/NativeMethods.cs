// Stand-in for the native engine core's .NativeMethods (part 016): plain, no native engine behind it.
using System;
    internal unsafe struct NativeMethods
    {
        public static int IsGlobalMaxValueEnabled(void* p0) { return default; }
        public static void SetGlobalMaxValueEnabled(void* p0, byte p1) { }
        internal static unsafe int UGMapOverlapOptions_GetAllowTextOverlap(global::UGC.UGMapOverlapOptions* p0) { return default; }
        internal static unsafe void UGMapOverlapOptions_SetAllowTextOverlap(global::UGC.UGMapOverlapOptions* p0, byte p1) { }
        internal static unsafe int UGMapOverlapOptions_GetAllowPointOverlap(global::UGC.UGMapOverlapOptions* p0) { return default; }
        internal static unsafe void UGMapOverlapOptions_SetAllowPointOverlap(global::UGC.UGMapOverlapOptions* p0, byte p1) { }
        internal static unsafe int UGMapOverlapOptions_GetAllowTextAndPointOverlap(global::UGC.UGMapOverlapOptions* p0) { return default; }
        internal static unsafe void UGMapOverlapOptions_SetAllowTextAndPointOverlap(global::UGC.UGMapOverlapOptions* p0, byte p1) { }
        internal static unsafe int UGMapOverlapOptions_GetAllowPointWithTextDisplay(global::UGC.UGMapOverlapOptions* p0) { return default; }
        internal static unsafe void UGMapOverlapOptions_SetAllowPointWithTextDisplay(global::UGC.UGMapOverlapOptions* p0, byte p1) { }
        internal static unsafe int UGMapOverlapOptions_GetAllowGraduatedSymbolOverlap(global::UGC.UGMapOverlapOptions* p0) { return default; }
        internal static unsafe void UGMapOverlapOptions_SetAllowGraduatedSymbolOverlap(global::UGC.UGMapOverlapOptions* p0, byte p1) { }
        internal static unsafe int UGMapOverlapOptions_GetAllowGraphOverlap(global::UGC.UGMapOverlapOptions* p0) { return default; }
        internal static unsafe void UGMapOverlapOptions_SetAllowGraphOverlap(global::UGC.UGMapOverlapOptions* p0, byte p1) { }
        internal static unsafe int GetItemCount(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe global::UGC.UGGraphItem* GetItemAt(global::UGC.UGThemeGraph* p0, int p1) { return default; }
        internal static unsafe int GetGraphType(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetGraphType(global::UGC.UGThemeGraph* p0, int p1) { }
        internal static unsafe double GetBarWidth(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetBarWidth(global::UGC.UGThemeGraph* p0, double p1) { }
        internal static unsafe double GetBarWidthRatio(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetBarWidthRatio(global::UGC.UGThemeGraph* p0, double p1) { }
        internal static unsafe double GetBarSpaceRatio(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetBarSpaceRatio(global::UGC.UGThemeGraph* p0, double p1) { }
        internal static unsafe void UGTrackingLayer_SetVisible(global::UGC.UGTrackingLayer* p0, int p1) { }
        internal static unsafe void UGTrackingLayer_SetEditable(global::UGC.UGTrackingLayer* p0, int p1) { }
        internal static unsafe void UGTrackingLayer_SetSelectable(global::UGC.UGTrackingLayer* p0, int p1) { }
        internal static unsafe void UGTrackingLayer_SetSuspendAllUpdate(global::UGC.UGTrackingLayer* p0, int p1) { }
        internal static unsafe void UGTrackingLayer_SetUserLayerScale(global::UGC.UGTrackingLayer* p0, int p1) { }
        internal static unsafe double GetStartAngle(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int UGTrackingLayer_GetEditable(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void SetStartAngle(global::UGC.UGThemeGraph* p0, double p1) { }
        internal static unsafe void UGTrackingLayer_SetEditable(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe double GetRoseAngle(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int UGTrackingLayer_GetSelectable(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void UGTrackingLayer_SetSelectable(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void SetRoseAngle(global::UGC.UGThemeGraph* p0, double p1) { }
        internal static unsafe int UGTrackingLayer_GetSnapable(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void UGTrackingLayer_SetSnapable(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void SetLeaderLineStyle(global::UGC.UGThemeSymbol* p0, global::UGC.UGStyle* p1) { }
        internal static unsafe int IsLeaderLineDisplayed(global::UGC.UGThemeSymbol* p0) { return default; }
        internal static unsafe void SetLeaderLineDisplayed(global::UGC.UGThemeSymbol* p0, byte p1) { }
        internal static unsafe int IsNegativeDisplayed(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetNegativeDisplayed(global::UGC.UGThemeGraph* p0, byte p1) { }
        internal static unsafe int UGTrackingLayer_GetCount(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe uint GetAxesColor(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int UGTrackingLayer_GetVisible(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void SetAxesColor(global::UGC.UGThemeGraph* p0, uint p1) { }
        internal static unsafe void UGTrackingLayer_SetVisible(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe int IsAxesDisplayed(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetAxesDisplayed(global::UGC.UGThemeGraph* p0, byte p1) { }
        internal static unsafe int UGTrackingLayer_GetAntialias(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe int UGTrackingLayer_GetAntialiasFont(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void UGTrackingLayer_SetAntialias(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void UGTrackingLayer_SetAntialiasFont(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void SetAxesTextStyle(global::UGC.UGThemeGraph* p0, global::UGC.UGTextStyle* p1) { }
        internal static unsafe int IsYAxesTextDisplayed(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int IsXAxesTextDisplayed(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int UGTrackingLayer_RemoveAt(global::UGC.UGTrackingLayer* p0, int p1, int p2) { return default; }
        internal static unsafe void SetYAxesTextDisplayed(global::UGC.UGThemeGraph* p0, byte p1) { }
        internal static unsafe void SetXAxesTextDisplayed(global::UGC.UGThemeGraph* p0, byte p1) { }
        internal static unsafe void UGTrackingLayer_Clear(global::UGC.UGTrackingLayer* p0) { }
        internal static unsafe int IsAxesGridDisplayed(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int UGTrackingLayer_SetEditBulkOption(global::UGC.UGTrackingLayer* p0, byte p1) { return default; }
        internal static unsafe int UGTrackingLayer_FlushBulkEdit(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void SetAxesGridDisplayed(global::UGC.UGThemeGraph* p0, byte p1) { }
        internal static unsafe int UGTrackingLayer_CancelBulkOperated(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void SetGraphTextStyle(global::UGC.UGThemeGraph* p0, global::UGC.UGTextStyle* p1) { }
        internal static unsafe int GetGraphTextFormat(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetGraphTextFormat(global::UGC.UGThemeGraph* p0, int p1) { }
        internal static unsafe int IsGraphTextDisplayed(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetGraphTextDisplayed(global::UGC.UGThemeGraph* p0, byte p1) { }
        internal static unsafe double GetMinGraphSize(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetMinGraphSize(global::UGC.UGThemeGraph* p0, double p1) { }
        internal static unsafe double GetMaxGraphSize(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetMaxGraphSize(global::UGC.UGThemeGraph* p0, double p1) { }
        internal static unsafe int IsGraphSizeFixed(global::UGC.UGThemeSymbol* p0) { return default; }
        internal static unsafe void SetGraphSizeFixed(global::UGC.UGThemeSymbol* p0, byte p1) { }
        internal static unsafe int GetGraduatedMode(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe void SetGraduatedMode(global::UGC.UGThemeGraph* p0, int p1) { }
        internal static unsafe int IsOffsetFixed(global::UGC.UGThemeSymbol* p0) { return default; }
        internal static unsafe void SetOffsetFixed(global::UGC.UGThemeSymbol* p0, byte p1) { }
        internal static unsafe void* GetGraphOptions(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int IsAllDirectionsOverlappedAvoided(global::UGC.UGThemeSymbol* p0) { return default; }
        internal static unsafe void SetAllDirectionsOverlappedAvoided(global::UGC.UGThemeSymbol* p0, byte p1) { }
        internal static unsafe int ExchangeItem(global::UGC.UGThemeGraph* p0, int p1, int p2) { return default; }
        internal static unsafe void RemoveItems(global::UGC.UGThemeGraph* p0, int p1, int p2) { }
        internal static unsafe void RemoveAllItems(global::UGC.UGThemeGraph* p0) { }
        internal static unsafe void* GetMemoryKeys(global::UGC.UGThemeGraph* p0) { return default; }
        internal static unsafe int GetLayerOpaqueRate(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayerOpaqueRate(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int GetGridBrightness(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridBrightness(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int GetGridContrast(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridContrast(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int GetGridColorDictionaryAutoInterpolation(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridColorDictionaryAutoInterpolation(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int GetGridSpecialValueTransparent(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridSpecialValueTransparent(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe double GetGridSpecialValue(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridSpecialValue(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe uint GetGridSpecialValueColor(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridSpecialValueColor(global::UGC.UGLayer* p0, uint p1) { }
        internal static unsafe int GetGridImageInterpolationMode(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridImageInterpolationMode(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int GetGridBackgroundTransparent(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridBackgroundTransparent(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int GetGridBackgroundReplace(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridBackgroundReplace(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe double GetGridBackgroundValue(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridBackgroundValue(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe uint GetGridBackgroundColor(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridBackgroundColor(global::UGC.UGLayer* p0, uint p1) { }
        internal static unsafe int GetGridTransparent(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridTransparent(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe uint GetGridTransparentColor(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridTransparentColor(global::UGC.UGLayer* p0, uint p1) { }
        internal static unsafe int GetGridTransparentColorTolerance(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetGridTransparentColorTolerance(global::UGC.UGLayer* p0, byte p1) { }
    }
