// Stand-in for the engine's SuperMap.Realspace.Theme3DRange: a 3D theme of value ranges, its items kept in a list; plain, only the members that callers use.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3DRange : Theme3D
    {
        private readonly List<Theme3DRangeItem> m_items = new List<Theme3DRangeItem>();
        public Theme3DRange() { Type = Theme3DType.Range; }
        public Theme3DRange(Theme3DRange theme) : this()
        {
            RangeExpression = theme.RangeExpression;
            RangeMode = theme.RangeMode;
            foreach (Theme3DRangeItem item in theme.m_items) m_items.Add(new Theme3DRangeItem(item));
        }
        public string RangeExpression { get; set; }
        public RangeMode3D RangeMode { get; set; }
        public int Count { get { return m_items.Count; } }
        public Theme3DRangeItem this[int index] { get { return m_items[index]; } }
        public double GetEnd(int index) { return m_items[index].End; }
        public void Clear() { m_items.Clear(); }
        public int Add(Theme3DRangeItem item) { m_items.Add(item); return m_items.Count - 1; }
        // Splits item index at value: the lower half keeps style1/caption1, the upper half gets style2/caption2.
        public bool Split(int index, double splitValue, GeoStyle3D style1, string caption1, GeoStyle3D style2, string caption2)
        {
            if (index < 0 || index >= m_items.Count) return false;
            Theme3DRangeItem item = m_items[index];
            if (splitValue <= item.Start || splitValue >= item.End) return false;
            m_items[index] = new Theme3DRangeItem(item.Start, splitValue, style1, caption1);
            m_items.Insert(index + 1, new Theme3DRangeItem(splitValue, item.End, style2, caption2));
            return true;
        }
        // Merges count items from index into one spanning them all.
        public bool Merge(int index, int count, GeoStyle3D style, string caption)
        {
            if (index < 0 || count < 2 || index + count > m_items.Count) return false;
            double start = m_items[index].Start, end = m_items[index + count - 1].End;
            m_items.RemoveRange(index, count);
            m_items.Insert(index, new Theme3DRangeItem(start, end, style, caption));
            return true;
        }
        // The expression's values in the dataset's records broken into the ranges that the mode and parameter ask for, coloured along the gradient (yellow to red by default).
        public static Theme3DRange MakeDefault(DatasetVector dataset, string expression, RangeMode3D mode, double parameter, ColorGradientType colorGradientType)
        {
            if (dataset == null) return null;
            Theme3DRange theme = new Theme3DRange { RangeExpression = expression, RangeMode = mode };
            double[] bounds = ThemeValues.Breaks(ThemeValues.Numbers(dataset, expression), (int)mode, parameter);
            Colors colors = ThemeValues.Along(bounds.Length - 1, colorGradientType);
            for (int i = 0; i + 1 < bounds.Length; i++) theme.Add(new Theme3DRangeItem(bounds[i], bounds[i + 1], new GeoStyle3D { FillForeColor = colors[i], LineColor = colors[i], MarkerColor = colors[i] }, bounds[i] + " <= X < " + bounds[i + 1]));
            return theme;
        }
        public static Theme3DRange MakeDefault(DatasetVector dataset, string expression, RangeMode3D mode, double parameter) { return MakeDefault(dataset, expression, mode, parameter, ColorGradientType.YellowRed); }
    }
}
