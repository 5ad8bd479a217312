// Stand-in for the engine's SuperMap.Realspace.Theme3DGraph: a 3D chart theme, its items kept in a list; plain, only the members that callers use.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3DGraph : Theme3D
    {
        private readonly List<Theme3DGraphItem> m_items = new List<Theme3DGraphItem>();
        public Theme3DGraph() { Type = Theme3DType.Graph; Graph3DTextStyle = new TextStyle(); }
        public Theme3DGraph(Theme3DGraph theme) : this()
        {
            Graph3DType = theme.Graph3DType;
            GraduatedMode3D = theme.GraduatedMode3D;
            Graph3DTextFormat = theme.Graph3DTextFormat;
            Graph3DTextStyle = theme.Graph3DTextStyle;
            IsGraph3DTextDisplayed = theme.IsGraph3DTextDisplayed;
            MaxGraphSize = theme.MaxGraphSize;
            MinGraphSize = theme.MinGraphSize;
            BarWidth = theme.BarWidth;
            StartAngle = theme.StartAngle;
            foreach (Theme3DGraphItem item in theme.m_items) m_items.Add(new Theme3DGraphItem(item));
        }
        public Theme3DGraphType Graph3DType { get; set; }
        public GraduatedMode3D GraduatedMode3D { get; set; }
        public Theme3DGraphTextFormat Graph3DTextFormat { get; set; }
        public TextStyle Graph3DTextStyle { get; set; }
        public bool IsGraph3DTextDisplayed { get; set; }
        public double MaxGraphSize { get; set; }
        public double MinGraphSize { get; set; }
        public double BarWidth { get; set; }
        public double StartAngle { get; set; }
        public int Count { get { return m_items.Count; } }
        public Theme3DGraphItem this[int index] { get { return m_items[index]; } }
        public int Add(Theme3DGraphItem item) { m_items.Add(item); return m_items.Count - 1; }
        public bool Insert(int index, Theme3DGraphItem item)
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
        public bool ExchangeItem(int index1, int index2)
        {
            if (index1 < 0 || index2 < 0 || index1 >= m_items.Count || index2 >= m_items.Count) return false;
            Theme3DGraphItem item = m_items[index1];
            m_items[index1] = m_items[index2];
            m_items[index2] = item;
            return true;
        }
        // The items' extremes come from the data, which the engine reads: the stand-in keeps the sizes as set.
        public void CalculateExtremum() { }
        public void CalculateExtremum(DatasetVector dataset) { }
    }
}
