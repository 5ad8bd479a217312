// Stand-in for the members of SuperMap.Mapping.ThemeGridUnique that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGridUnique
    {
        internal string GetCaption(int p0) { return default; }
        internal void SetCaption(int p0, string p1) { }
        internal void bvuo() { }
        internal void SetItemAt(int p0, global::SuperMap.Mapping.ThemeGridUniqueItem p1) { }
        public static global::SuperMap.Mapping.ThemeGridUnique MakeDefault(global::SuperMap.Data.DatasetGrid p0, global::SuperMap.Data.ColorGradientType p1) { return default; }
        internal void raise_ThemeReseted(global::SuperMap.Mapping.ThemeGridUnique p0, global::System.EventArgs p1) { }
        public ThemeGridUnique() : this((global::UGC.UGThemeGridUnique*)NativeObject.New(), true) { }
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
