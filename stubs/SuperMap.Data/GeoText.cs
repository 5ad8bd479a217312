// Stand-in for the engine's SuperMap.Data.GeoText: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoText : Geometry
    {
        public GeoText(global::SuperMap.Data.TextPart p0) { AddPart(p0); }
        public TextStyle TextStyle { get; set; }
        private readonly System.Collections.Generic.List<TextPart> m_parts = new System.Collections.Generic.List<TextPart>();
        public GeoText() { }
        public GeoText(TextPart part, TextStyle textStyle) { AddPart(part); TextStyle = textStyle; }
        public int AddPart(TextPart part) { m_parts.Add(part); return m_parts.Count - 1; }
        public TextPart GetPart(int index) { return m_parts[index]; }
        public int PartCount { get { return m_parts.Count; } }
        public TextPart this[int index] { get { return m_parts[index]; } }
        // The text of all parts, one line each.
        public string Text { get { return string.Join("\r\n", m_parts.ConvertAll(p => p.Text)); } }
        // Laying text along a line needs the engine: none is made.
        public static GeoText MakeAlongLineText(string p0, GeoLine p1) { return null; }
        public bool RemovePart(int index)
        {
            if (index < 0 || index >= m_parts.Count) { return false; }
            m_parts.RemoveAt(index);
            return true;
        }
    }
}
