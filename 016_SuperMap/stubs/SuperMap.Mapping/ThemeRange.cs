// Stand-in for the engine's SuperMap.Mapping.ThemeRange: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class ThemeRange : Theme
    {
        public int IndexOf(global::SuperMap.Mapping.ThemeRangeItem p0) { return default; }
        public double GetStart(int p0) { return default; }
        public void SetStart(int p0, double p1) { }
        public double GetEnd(int p0) { return default; }
        public void SetEnd(int p0, double p1) { }
        public bool GetVisible(int p0) { return default; }
        public void SetVisible(int p0, bool p1) { }
        public string GetCaption(int p0) { return default; }
        public void SetCaption(int p0, string p1) { }
        public void SetStyle(int p0, global::SuperMap.Data.GeoStyle p1) { }
        public global::SuperMap.Data.GeoStyle GetStyle(int p0) { return default; }
        private readonly System.Collections.Generic.List<ThemeRangeItem> m_items = new System.Collections.Generic.List<ThemeRangeItem>();
        public int Count { get { return m_items.Count; } }
        public ThemeRangeItem this[int index] { get { return m_items[index]; } }
        public double Precision { get; set; }
        public string RangeExpression { get; set; }
        // Splits item index at value: the lower half keeps style1/caption1, the upper half gets style2/caption2.
        public bool Split(int index, double splitValue, GeoStyle style1, string caption1, GeoStyle style2, string caption2)
        {
            if (index < 0 || index >= m_items.Count) return false;
            ThemeRangeItem item = m_items[index];
            if (splitValue <= item.Start || splitValue >= item.End) return false;
            m_items[index] = new ThemeRangeItem(item.Start, splitValue, style1, caption1);
            m_items.Insert(index + 1, new ThemeRangeItem(splitValue, item.End, style2, caption2));
            return true;
        }
        // Merges count items from index into one spanning them all.
        public bool Merge(int index, int count, GeoStyle style, string caption)
        {
            if (index < 0 || count < 2 || index + count > m_items.Count) return false;
            double start = m_items[index].Start, end = m_items[index + count - 1].End;
            m_items.RemoveRange(index, count);
            m_items.Insert(index, new ThemeRangeItem(start, end, style, caption));
            return true;
        }
        public bool IsOffsetFixed { get; set; }
        // A new theme's offsets are empty, not null.
        public string OffsetX { get; set; } = string.Empty;
        public string OffsetY { get; set; } = string.Empty;
        public void Clear() { m_items.Clear(); }
        public double CustomInterval { get; set; }
        public global::SuperMap.Mapping.RangeMode RangeMode { get; set; }
        // A new theme has a native range theme of its own, which knows its type.
        public unsafe ThemeRange() { m_pUGTheme = (global::UGC.UGTheme*)NativeObject.New(); *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.Range; }
        public ThemeRange(global::SuperMap.Mapping.ThemeRange p0) : this()
        {
            if (p0 == null) return;
            for (int i = 0; i < p0.Count; i++) m_items.Add(new ThemeRangeItem(p0[i]));
            CopySettings(p0);
        }
        // The expression's values in the dataset's records broken into the ranges that the mode and parameter ask for, coloured along the gradient; none without a value.
        public static global::SuperMap.Mapping.ThemeRange MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Mapping.RangeMode p2, double p3, global::SuperMap.Data.ColorGradientType p4, global::SuperMap.Data.JoinItems p5, double p6)
        {
            if (p0 == null) return null;
            double[] bounds = ThemeValues.Breaks(ThemeValues.Numbers(p0, p1), (int)p2, p3);
            if (bounds.Length == 0) return null;
            ThemeRange theme = new ThemeRange { RangeExpression = p1, RangeMode = p2, Precision = p6 };
            Colors colors = ThemeValues.Along(bounds.Length - 1, p4);
            for (int i = 0; i + 1 < bounds.Length; i++) theme.m_items.Add(new ThemeRangeItem(bounds[i], bounds[i + 1], new GeoStyle { FillForeColor = colors[i], LineColor = colors[i] }, bounds[i] + String_ForThemeRangeMiddleItem + bounds[i + 1]));
            return theme;
        }
    }
}
