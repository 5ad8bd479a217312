// Stand-in for the engine's SuperMap.Data.GeoLineM: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLineM : Geometry
    {
        private readonly System.Collections.Generic.List<PointMs> m_parts = new System.Collections.Generic.List<PointMs>();
        public int PartCount { get { return m_parts.Count; } }
        public PointMs this[int index] { get { return m_parts[index]; } }
        public int AddPart(PointMs points) { m_parts.Add(points); return m_parts.Count - 1; }
    }
}
