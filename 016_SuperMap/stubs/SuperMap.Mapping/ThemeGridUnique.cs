// Stand-in for the members of SuperMap.Mapping.ThemeGridUnique that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGridUnique
    {
        internal string GetCaption(int p0) { return Module1.GridUniques((global::UGC.UGThemeGridUnique*)m_pUGTheme)[p0].Caption; }
        internal void SetCaption(int p0, string p1) { Module1.GridUniques((global::UGC.UGThemeGridUnique*)m_pUGTheme)[p0].Caption = p1; }
        internal void DisposeSelf() { }
        internal void SetItemAt(int p0, global::SuperMap.Mapping.ThemeGridUniqueItem p1) { Module1.GridUniques((global::UGC.UGThemeGridUnique*)m_pUGTheme)[p0] = new ThemeGridUniqueItem(p1); }
        // An item for each distinct value that the grid's cells hold, its no-value left out, in ascending order, coloured along the gradient and captioned with its value; none without a value.
        public static global::SuperMap.Mapping.ThemeGridUnique MakeDefault(global::SuperMap.Data.DatasetGrid p0, global::SuperMap.Data.ColorGradientType p1)
        {
            if (p0 == null) return null;
            System.Collections.Generic.List<double> values = new System.Collections.Generic.List<double>();
            for (int row = 0; row < p0.Height; row++) for (int column = 0; column < p0.Width; column++) { double value = p0.GetValue(column, row); if (value != p0.NoValue) BinaryInsertSort(values, value); }
            if (values.Count == 0) return null;
            ThemeGridUnique theme = new ThemeGridUnique();
            Colors colors = ThemeValues.Along(values.Count, p1);
            for (int i = 0; i < values.Count; i++) theme.Add(new ThemeGridUniqueItem(values[i], colors[i], values[i].ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return theme;
        }
        internal void raise_ThemeReseted(global::SuperMap.Mapping.ThemeGridUnique p0, global::System.EventArgs p1) { }
        // A new theme has a native grid unique theme of its own, which knows its type.
        public ThemeGridUnique() : this((global::UGC.UGThemeGridUnique*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.GridUnique; }
        public ThemeGridUnique(ThemeGridUnique theme) : this()
        {
            if (theme == null) return;
            for (int i = 0; i < theme.Count; i++) Add(new ThemeGridUniqueItem(theme[i]));
            DefaultColor = theme.DefaultColor;
            SpecialValue = theme.SpecialValue;
            SpecialValueColor = theme.SpecialValueColor;
            IsSpecialValueTransparent = theme.IsSpecialValueTransparent;
        }
    }
}
