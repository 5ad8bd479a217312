// Stand-in for the members of SuperMap.Mapping.ThemeGridRange that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGridRange
    {
        internal string GetCaption(int p0) { return default; }
        internal void SetCaption(int p0, string p1) { }
        public int Count { get; set; }
        internal void DisposeSelf() { }
        public bool AddToHead(global::SuperMap.Mapping.ThemeGridRangeItem p0, bool p1) { return default; }
        public bool AddToTail(global::SuperMap.Mapping.ThemeGridRangeItem p0, bool p1) { return default; }
        internal void SetItemAt(int p0, bool p1, string p2, global::System.Drawing.Color p3) { }
        // The values that the grid's cells hold, its no-value left out, broken into the ranges that the mode and parameter ask for, coloured along the gradient; none without a value.
        public static global::SuperMap.Mapping.ThemeGridRange MakeDefault(global::SuperMap.Data.DatasetGrid p0, global::SuperMap.Mapping.RangeMode p1, double p2, global::SuperMap.Data.ColorGradientType p3)
        {
            if (p0 == null) return null;
            System.Collections.Generic.List<double> values = new System.Collections.Generic.List<double>();
            for (int row = 0; row < p0.Height; row++) for (int column = 0; column < p0.Width; column++) { double value = p0.GetValue(column, row); if (value != p0.NoValue) values.Add(value); }
            double[] bounds = ThemeValues.Breaks(values, (int)p1, p2);
            if (bounds.Length == 0) return null;
            ThemeGridRange theme = new ThemeGridRange();
            Colors colors = ThemeValues.Along(bounds.Length - 1, p3);
            for (int i = 0; i + 1 < bounds.Length; i++) theme.m_itemsList.Add(new ThemeGridRangeItem(bounds[i], bounds[i + 1], colors[i]));
            theme.Count = theme.m_itemsList.Count;
            theme.MadeDefaultCaptions();
            return theme;
        }
        internal void raise_ThemeReseted(global::SuperMap.Mapping.ThemeGridRange p0, global::System.EventArgs p1) { }
        // A new theme has a native grid range theme of its own, which knows its type.
        public ThemeGridRange() : this((global::UGC.UGThemeGridRange*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.GridRange; }
        public ThemeGridRange(global::SuperMap.Mapping.ThemeGridRange p0) : this() { CopySettings(p0); }
    }
}
