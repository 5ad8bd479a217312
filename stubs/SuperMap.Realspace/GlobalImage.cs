// Stand-in for the engine's SuperMap.Realspace.GlobalImage: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class GlobalImage
    {
        // The excavation regions cut into the globe's image, each under its tag.
        private readonly System.Collections.Generic.List<GeoRegion3D> m_excavationRegions = new System.Collections.Generic.List<GeoRegion3D>();
        private readonly System.Collections.Generic.List<string> m_excavationTags = new System.Collections.Generic.List<string>();
        public int ExcavationRegionCount { get { return m_excavationRegions.Count; } }
        public void ClearExcavationRegions() { m_excavationRegions.Clear(); m_excavationTags.Clear(); }
        public int IndexOfExcavationRegion(string p0) { return m_excavationTags.IndexOf(p0); }
        public int Transparency { get; set; }
        public int AddExcavationRegion(GeoRegion3D region, string tag) { m_excavationRegions.Add(region); m_excavationTags.Add(tag); return m_excavationRegions.Count - 1; }
        public bool RemoveExcavationRegion(int index) { if (index < 0 || index >= m_excavationRegions.Count) { return false; } m_excavationRegions.RemoveAt(index); m_excavationTags.RemoveAt(index); return true; }
    }
}
