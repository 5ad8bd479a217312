// Stand-in for the members of SuperMap.Mapping.ThemeCustom that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeCustom
    {
        internal void InternalDisposeImpl() { }
        public string FillBackColorExpression { get; set; }
        public string FillForeColorExpression { get; set; }
        public string FillGradientAngleExpression { get; set; }
        public string FillGradientOffsetRatioXExpression { get; set; }
        public string FillGradientOffsetRatioYExpression { get; set; }
        public string FillGradientModeExpression { get; set; }
        public string FillOpaqueRateExpression { get; set; }
        public string FillSymbolIDExpression { get; set; }
        public string LineColorExpression { get; set; }
        public string LineSymbolIDExpression { get; set; }
        public string LineWidthExpression { get; set; }
        public string MarkerAngleExpression { get; set; }
        public string MarkerSizeExpression { get; set; }
        public string MarkerSymbolIDExpression { get; set; }
        // A new theme has a native custom theme of its own, which knows its type.
        public ThemeCustom() : this((global::UGC.UGThemeCustom*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.Custom; }
        public ThemeCustom(global::SuperMap.Mapping.ThemeCustom p0) : this() { CopySettings(p0); }
    }
}
