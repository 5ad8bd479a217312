// Stand-in for the engine's SuperMap.Data.GeoText3D: a 3D text made of parts that are held as they are added.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class GeoText3D : Geometry3D
    {
        private readonly List<TextPart3D> m_parts = new List<TextPart3D>();

        public GeoText3D() { }
        public GeoText3D(TextPart3D part, TextStyle style) { AddPart(part); TextStyle = style; }
        public GeoText3D(TextPart3D part) { AddPart(part); }
        public int PartCount { get { return m_parts.Count; } }
        public TextPart3D this[int index] { get { return m_parts[index]; } }
        public int AddPart(TextPart3D part) { m_parts.Add(part); return m_parts.Count - 1; }
        public bool RemovePart(int index) { m_parts.RemoveAt(index); return true; }
        public TextStyle TextStyle { get; set; }
        // The parts' texts, one a line.
        public string Text { get { return string.Join(System.Environment.NewLine, m_parts.ConvertAll(p => p.Text).ToArray()); } }
    }
}
