// Stand-in for the engine's SuperMap.Mapping.StyleOptions: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum StyleOptions
    {
        SelectedFillForeSymbolID,
        SelectedBorderSymbolID,
        SelectedBorderWidth,
        SelectedBorderColor,
        SelectedFillForeColorMode,
        SelectedFillForeRGB,
        SelectedFillOpaqueRate,
        SelectedFillBackColor,
        SelectedFillBackOpaque,
        SelectedFillGradientMode,
        SelectedLineWidth,
        SelectedLineColor,
        SelectedLineSymbolID,
        SelectedMarkerID,
        SelectedTextSymbolID,
        SelectedTextColor,
        SelectedTextField,
        SelectedTextStyle,
        MarkerSymbolID,
        MarkerSize,
        MarkerAngle,
        LineColor,
        FillOpaqueRate,
        LineSymbolID,
        LineWidth,
        FillSymbolID,
        FillBackColor,
        FillForeColor,
        FillBackOpaque,
        FillGradientMode,
        FillGradientAngle,
        FillGradientOffsetRatioX,
        FillGradientOffsetRatioY,
    }
}
