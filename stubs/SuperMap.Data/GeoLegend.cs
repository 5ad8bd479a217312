// Stand-in for the engine's SuperMap.Data.GeoLegend: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLegend : Geometry
    {
        public GeoStyle BackGroundStyle { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public Point2D Center { get; set; }
        public int ColumnCount { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string MapName { get; set; }
        public string Title { get; set; }
        public TextStyle TitleStyle { get; set; }
        public TextStyle ItemTextStyle { get; set; }
        public TextStyle SubItemTextStyle { get; set; }
        public int SubItemStyle { get; set; }
        // The legend's items come from its map, which the native engine reads; none are loaded here.
        public string[] ItemNames { get; private set; } = new string[0];
        private readonly System.Collections.Generic.List<string> m_hiddenItems = new System.Collections.Generic.List<string>();
        public bool IsItemVisible(string item) { return !m_hiddenItems.Contains(item); }
        public void SetItemVisible(string item, bool visible) { m_hiddenItems.Remove(item); if (!visible) { m_hiddenItems.Add(item); } }
        public bool Load(bool p0) { return false; }
    }
}
