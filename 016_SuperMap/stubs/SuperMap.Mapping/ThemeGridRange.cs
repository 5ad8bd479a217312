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
        internal void ___Finalize() { }
        public bool AddToHead(global::SuperMap.Mapping.ThemeGridRangeItem p0, bool p1) { return default; }
        public bool AddToTail(global::SuperMap.Mapping.ThemeGridRangeItem p0, bool p1) { return default; }
        internal void SetItemAt(int p0, bool p1, string p2, global::System.Drawing.Color p3) { }
        public static global::SuperMap.Mapping.ThemeGridRange MakeDefault(global::SuperMap.Data.DatasetGrid p0, global::SuperMap.Mapping.RangeMode p1, double p2, global::SuperMap.Data.ColorGradientType p3) { return default; }
        internal void raise_ThemeReseted(global::SuperMap.Mapping.ThemeGridRange p0, global::System.EventArgs p1) { }
        // A new theme has a native grid range theme of its own, which knows its type.
        public ThemeGridRange() : this((global::UGC.UGThemeGridRange*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.GridRange; }
        public ThemeGridRange(global::SuperMap.Mapping.ThemeGridRange p0) : this() { CopySettings(p0); }
    }
}
