// Stand-in for the engine's SuperMap.Mapping.ThemeUnique: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class ThemeUnique : Theme
    {
        public int IndexOf(global::SuperMap.Mapping.ThemeUniqueItem p0) { return default; }
        public string GetUnique(int p0) { return default; }
        public void SetUnique(int p0, string p1) { }
        public bool GetVisible(int p0) { return default; }
        public void SetVisible(int p0, bool p1) { }
        public string GetCaption(int p0) { return default; }
        public void SetCaption(int p0, string p1) { }
        public void SetStyle(int p0, global::SuperMap.Data.GeoStyle p1) { }
        public global::SuperMap.Data.GeoStyle GetStyle(int p0) { return default; }
        private readonly System.Collections.Generic.List<ThemeUniqueItem> m_items = new System.Collections.Generic.List<ThemeUniqueItem>();
        // A new theme has a native unique theme of its own, which knows its type.
        public unsafe ThemeUnique() { m_pUGTheme = (global::UGC.UGTheme*)NativeObject.New(); *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.Unique; }
        public ThemeUnique(ThemeUnique theme) : this()
        {
            if (theme == null) return;
            for (int i = 0; i < theme.Count; i++) m_items.Add(new ThemeUniqueItem(theme[i]));
            DefaultStyle = theme.DefaultStyle;
            IsDefaultStyleVisible = theme.IsDefaultStyleVisible;
            UniqueExpression = theme.UniqueExpression;
        }
        public int Count { get { return m_items.Count; } }
        public ThemeUniqueItem this[int index] { get { return m_items[index]; } }
        public int Add(ThemeUniqueItem item) { m_items.Add(item); return m_items.Count - 1; }
        public bool Insert(int index, ThemeUniqueItem item)
        {
            if (index < 0 || index > m_items.Count) return false;
            m_items.Insert(index, item);
            return true;
        }
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_items.Count) return false;
            m_items.RemoveAt(index);
            return true;
        }
        public void Clear() { m_items.Clear(); }
        public GeoStyle DefaultStyle { get; set; }
        public bool IsDefaultStyleVisible { get; set; }
        public string UniqueExpression { get; set; }
        // An item for each distinct value of the expression in the dataset's records, coloured evenly along the given colours, none without
        // a value; an expression that names no field yet makes it an index of those colours that neighbouring records do not share.
        public static global::SuperMap.Mapping.ThemeUnique MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Data.Colors p2)
        {
            if (p0 != null && p0.Records.Count > 0 && !p0.FieldInfos.Contains(p1)) { ThemeValues.ColourIndexes(p0, p1, p2 == null ? 0 : p2.Count); }
            return p0 == null ? null : Made(p0, p1, count => ThemeValues.Along(count, p2));
        }
        public static global::SuperMap.Mapping.ThemeUnique MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Data.ColorGradientType p2, global::SuperMap.Data.JoinItems p3) { return p0 == null ? null : Made(p0, p1, count => ThemeValues.Along(count, p2)); }
        private static ThemeUnique Made(DatasetVector dataset, string expression, Func<int, Colors> colours)
        {
            ThemeUnique theme = new ThemeUnique { UniqueExpression = expression, DefaultStyle = new GeoStyle() };
            System.Collections.Generic.List<string> values = ThemeValues.Distinct(dataset, expression);
            if (values.Count == 0) return null;
            Colors colors = colours(values.Count);
            for (int i = 0; i < values.Count; i++) theme.Add(new ThemeUniqueItem(values[i], values[i], new GeoStyle { FillForeColor = colors[i], LineColor = colors[i] }));
            return theme;
        }
        public bool IsOffsetFixed { get; set; }
        // A new theme's offsets are empty, not null.
        public string OffsetX { get; set; } = string.Empty;
        public string OffsetY { get; set; } = string.Empty;
    }
}
