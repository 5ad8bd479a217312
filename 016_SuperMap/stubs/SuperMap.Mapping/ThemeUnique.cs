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
        public ThemeUnique() { }
        public ThemeUnique(ThemeUnique theme)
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
        // Building the items from the field's values needs the engine: the stand-in builds none.
        public static global::SuperMap.Mapping.ThemeUnique MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Data.Colors p2) { return null; }
        public static global::SuperMap.Mapping.ThemeUnique MakeDefault(global::SuperMap.Data.DatasetVector p0, string p1, global::SuperMap.Data.ColorGradientType p2, global::SuperMap.Data.JoinItems p3) { return null; }
        public bool IsOffsetFixed { get; set; }
        public string OffsetX { get; set; }
        public string OffsetY { get; set; }
    }
}
