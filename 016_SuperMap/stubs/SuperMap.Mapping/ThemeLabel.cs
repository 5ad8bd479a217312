// Stand-in for the members of SuperMap.Mapping.ThemeLabel that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeLabel
    {
        internal string GetCaption(int p0) { return default; }
        internal void SetCaption(int p0, string p1) { }
        internal double GetEnd(int p0) { return default; }
        internal void SetEnd(int p0, double p1) { }
        internal bool GetVisible(int p0) { return default; }
        internal void SetVisible(int p0, bool p1) { }
        internal double GetOffsetX(int p0) { return default; }
        internal void SetOffsetX(int p0, double p1) { }
        public int Count { get; set; }
        internal double GetOffsetY(int p0) { return default; }
        internal void SetOffsetY(int p0, double p1) { }
        internal double GetStart(int p0) { return default; }
        internal void ReleaseUnmanaged() { }
        internal void SetStart(int p0, double p1) { }
        internal global::SuperMap.Data.TextStyle GetStyle(int p0) { return default; }
        internal void SetStyle(int p0, global::SuperMap.Data.TextStyle p1) { }
        public static global::SuperMap.Mapping.ThemeLabel MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Mapping.RangeMode p2, double p3, global::SuperMap.Data.ColorGradientType p4, global::SuperMap.Data.JoinItems p5) { return default; }
        public static global::SuperMap.Mapping.ThemeLabel MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Data.ColorGradientType p2, global::SuperMap.Data.JoinItems p3) { return default; }
        public bool AddToHead(global::SuperMap.Mapping.ThemeLabelItem p0, bool p1) { return default; }
        public bool AddToTail(global::SuperMap.Mapping.ThemeLabelItem p0, bool p1) { return default; }
        internal unsafe int ThemeLabel_GetSmallGeometrySignRuleCover(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void ThemeLabel_SetSmallGeometrySignRuleCover(global::UGC.UGThemeLabel* p0, byte p1) { }
        internal unsafe ThemeLabel(global::UGC.UGThemeLabel* p0, bool p1) { }
        internal unsafe global::UGC.UGThemeLabel.AlongLanguageCustom UGCLabelTheme_Getalonglineculture(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void UGCLabelTheme_Setalonglineculture(global::UGC.UGThemeLabel* p0, global::UGC.UGThemeLabel.AlongLanguageCustom p1) { }
        internal unsafe int UGCLabelTheme_Getalonglinedirection(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void UGCLabelTheme_Setalonglinedirection(global::UGC.UGThemeLabel* p0, int p1) { }
        internal unsafe int UGCLabelTheme_GetBackType(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void UGCLabelTheme_SetBackType(global::UGC.UGThemeLabel* p0, int p1) { }
        public bool IsAlongLine { get; set; }
        public bool IsAngleFixed { get; set; }
        public bool IsFlowEnabled { get; set; }
        public string LabelExpression { get; set; }
        public int MaxLabelLength { get; set; }
        public string OffsetX { get; set; }
        public string OffsetY { get; set; }
        public OverLengthLabelMode OverLengthMode { get; set; }
        public string RangeExpression { get; set; }
        public string UniqueExpression { get; set; }
    }
}
