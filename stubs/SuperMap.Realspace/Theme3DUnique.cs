// Stand-in for the engine's SuperMap.Realspace.Theme3DUnique: a 3D theme of unique values, its items kept in a list; plain, only the members that callers use.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3DUnique : Theme3D
    {
        private readonly List<Theme3DUniqueItem> m_items = new List<Theme3DUniqueItem>();
        public Theme3DUnique() { Type = Theme3DType.Unique; DefaultStyle = new GeoStyle3D(); }
        public Theme3DUnique(Theme3DUnique theme) : this()
        {
            UniqueExpression = theme.UniqueExpression;
            DefaultStyle = theme.DefaultStyle;
            IsDefaultModellingStyleEnabled = theme.IsDefaultModellingStyleEnabled;
            foreach (Theme3DUniqueItem item in theme.m_items) m_items.Add(new Theme3DUniqueItem(item));
        }
        public string UniqueExpression { get; set; }
        public GeoStyle3D DefaultStyle { get; set; }
        public bool IsDefaultModellingStyleEnabled { get; set; }
        public int Count { get { return m_items.Count; } }
        public Theme3DUniqueItem this[int index] { get { return m_items[index]; } }
        public int Add(Theme3DUniqueItem item) { m_items.Add(item); return m_items.Count - 1; }
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_items.Count) return false;
            m_items.RemoveAt(index);
            return true;
        }
        public void Clear() { m_items.Clear(); }
        public void Dispose() { m_items.Clear(); }
        // An item for each distinct value of the expression in the dataset's records, coloured along the gradient (random colours by default).
        public static Theme3DUnique MakeDefault(DatasetVector dataset, string expression) { return MakeDefault(dataset, expression, ColorGradientType.RandomColor); }
        public static Theme3DUnique MakeDefault(DatasetVector dataset, string expression, ColorGradientType colorGradientType)
        {
            if (dataset == null) return null;
            Theme3DUnique theme = new Theme3DUnique { UniqueExpression = expression };
            List<string> values = ThemeValues.Distinct(dataset, expression);
            Colors colors = ThemeValues.Along(values.Count, colorGradientType);
            for (int i = 0; i < values.Count; i++) theme.Add(new Theme3DUniqueItem { Unique = values[i], Caption = values[i], Style = new GeoStyle3D { FillForeColor = colors[i], LineColor = colors[i], MarkerColor = colors[i] } });
            return theme;
        }
    }
}
