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
        // The expression's values in the dataset's records broken into the ranges that the mode and parameter ask for, their text coloured along the gradient; none without a value.
        public static global::SuperMap.Mapping.ThemeLabel MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Mapping.RangeMode p2, double p3, global::SuperMap.Data.ColorGradientType p4, global::SuperMap.Data.JoinItems p5)
        {
            if (p0 == null) return null;
            double[] bounds = ThemeValues.Breaks(ThemeValues.Numbers(p0, p1), (int)p2, p3);
            if (bounds.Length == 0) return null;
            ThemeLabel theme = new ThemeLabel { RangeExpression = p1, RangeMode = p2 };
            Colors colors = ThemeValues.Along(bounds.Length - 1, p4);
            theme.m_themeLabelItems = new System.Collections.Generic.List<ThemeLabelItem>();
            for (int i = 0; i + 1 < bounds.Length; i++) theme.m_themeLabelItems.Add(new ThemeLabelItem(bounds[i], bounds[i + 1], new TextStyle { ForeColor = colors[i] }));
            theme.Count = theme.m_themeLabelItems.Count;
            theme.MakeDefautCaptions();
            return theme;
        }
        // A unique item for each distinct value of the expression in the dataset's records, captioned with it, its text coloured along the gradient; none without a value.
        public static global::SuperMap.Mapping.ThemeLabel MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Data.ColorGradientType p2, global::SuperMap.Data.JoinItems p3)
        {
            if (p0 == null) return null;
            System.Collections.Generic.List<string> values = ThemeValues.Distinct(p0, p1);
            if (values.Count == 0) return null;
            ThemeLabel theme = new ThemeLabel { UniqueExpression = p1 };
            Colors colors = ThemeValues.Along(values.Count, p2);
            global::UGC.UGThemeLabel* native = (global::UGC.UGThemeLabel*)theme.m_pUGTheme;
            for (int i = 0; i < values.Count; i++) ThemeLabelUniqueItems.Kept(native).Add(new ThemeLabelUniqueItem(values[i], values[i], new TextStyle { ForeColor = colors[i] }));
            theme.m_themeLabelUniqueItems = new ThemeLabelUniqueItems(native);
            return theme;
        }
        public bool AddToHead(global::SuperMap.Mapping.ThemeLabelItem p0, bool p1) { return default; }
        public bool AddToTail(global::SuperMap.Mapping.ThemeLabelItem p0, bool p1) { return default; }
        internal unsafe int ThemeLabel_GetSmallGeometrySignRuleCover(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void ThemeLabel_SetSmallGeometrySignRuleCover(global::UGC.UGThemeLabel* p0, byte p1) { }
        // Wraps a native label theme, as the engine's constructors do: the theme's unique and range item collections and its
        // uniform text, background and leader line styles over it.
        internal unsafe ThemeLabel(global::UGC.UGThemeLabel* p0, bool p1)
        {
            m_pUGTheme = (global::UGC.UGTheme*)p0;
            m_isDisposable = p1;
            m_themeLabelUniqueItems = new ThemeLabelUniqueItems(p0);
            m_themeLabelRangeItems = new ThemeLabelRangeItems(p0);
            m_uniformStyle = new TextStyle();
            m_backStyle = new GeoStyle();
            m_leaderLineStyle = new GeoStyle();
        }
        internal unsafe global::UGC.UGThemeLabel.AlongLanguageCustom UGCLabelTheme_Getalonglineculture(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void UGCLabelTheme_Setalonglineculture(global::UGC.UGThemeLabel* p0, global::UGC.UGThemeLabel.AlongLanguageCustom p1) { }
        internal unsafe int UGCLabelTheme_Getalonglinedirection(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void UGCLabelTheme_Setalonglinedirection(global::UGC.UGThemeLabel* p0, int p1) { }
        internal unsafe int UGCLabelTheme_GetBackType(global::UGC.UGThemeLabel* p0) { return default; }
        internal unsafe void UGCLabelTheme_SetBackType(global::UGC.UGThemeLabel* p0, int p1) { }
        public bool IsAlongLine { get; set; }
        public bool IsAngleFixed { get; set; }
        public bool IsFlowEnabled { get; set; }
        // A new theme's expressions and offsets are empty, not null, and its labels are at most 254 long (as ToString's example shows).
        public string LabelExpression { get; set; } = string.Empty;
        public int MaxLabelLength { get; set; } = 254;
        public string OffsetX { get; set; } = string.Empty;
        public string OffsetY { get; set; } = string.Empty;
        public OverLengthLabelMode OverLengthMode { get; set; }
        public string RangeExpression { get; set; } = string.Empty;
        public string UniqueExpression { get; set; } = string.Empty;
        public LabelMatrix Labels { get; set; }
        public MixedTextStyle UniformMixedStyle { get; set; }
        // Splits range index at value: the lower half keeps style1/caption1, the upper half gets style2/caption2.
        public bool Split(int index, double splitValue, TextStyle style1, string caption1, TextStyle style2, string caption2)
        {
            if (m_themeLabelItems == null || index < 0 || index >= m_themeLabelItems.Count) return false;
            ThemeLabelItem item = m_themeLabelItems[index];
            if (splitValue <= item.Start || splitValue >= item.End) return false;
            m_themeLabelItems[index] = new ThemeLabelItem(item.Start, splitValue, style1, caption1);
            m_themeLabelItems.Insert(index + 1, new ThemeLabelItem(splitValue, item.End, style2, caption2));
            Count = m_themeLabelItems.Count;
            return true;
        }
        // Merges count ranges from index into one spanning them all.
        public bool Merge(int index, int count, TextStyle style, string caption)
        {
            if (m_themeLabelItems == null || index < 0 || count < 2 || index + count > m_themeLabelItems.Count) return false;
            double start = m_themeLabelItems[index].Start, end = m_themeLabelItems[index + count - 1].End;
            m_themeLabelItems.RemoveRange(index, count);
            m_themeLabelItems.Insert(index, new ThemeLabelItem(start, end, style, caption));
            Count = m_themeLabelItems.Count;
            return true;
        }
        public bool IsOverlapAvoided { get; set; }
        public double LabelRepeatInterval { get; set; }
        public bool IsRepeatIntervalFixed { get; set; }
        public double AlongLineSpaceRatio { get; set; }
        public int MaxTextHeight { get; set; }
        public int MinTextHeight { get; set; }
        public int MaxTextWidth { get; set; }
        public int MinTextWidth { get; set; }
        public global::SuperMap.Data.Size2D TextExtentInflation { get; set; }
        public bool IsOffsetFixed { get; set; }
        public int NumericPrecision { get; set; }
        public void Clear() { Count = 0; }
        public bool IsRepeatedLabelAvoided { get; set; }
        public bool IsAllDirectionsOverlappedAvoided { get; set; }
        public bool IsTextExpression { get; set; }
        public bool IsVertical { get; set; }
        public bool IsLeaderLineDisplayed { get; set; }
        public global::SuperMap.Mapping.RangeMode RangeMode { get; set; }
        public double CustomInterval { get; set; }
        // A new label theme has a native label theme of its own, which knows its type.
        public ThemeLabel() : this((global::UGC.UGThemeLabel*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.Label; }
        // A new label theme with the given one's settings, its styles copies of their own, as the engine copies the native theme.
        public ThemeLabel(global::SuperMap.Mapping.ThemeLabel p0) : this()
        {
            foreach (System.Reflection.PropertyInfo property in typeof(ThemeLabel).GetProperties())
            {
                if (property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, property.GetValue(p0, null), null);
                }
            }
            m_uniformStyle = new TextStyle(p0.m_uniformStyle);
            m_backStyle = new GeoStyle(p0.m_backStyle);
            m_leaderLineStyle = new GeoStyle(p0.m_leaderLineStyle);
        }
    }
}
