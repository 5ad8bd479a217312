// Stand-in for the engine's SuperMap.Realspace.Layer3DOSGBFile: plain, only the members that callers use;
// the flatten regions are kept with their tags and visibility, the 3D engine flattens nothing.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DOSGBFile : Layer3D
    {
        private readonly List<Geometry> m_regions = new List<Geometry>();
        private readonly List<string> m_tags = new List<string>();
        private readonly List<bool> m_visibles = new List<bool>();

        public int FlattenRegionCount { get { return m_regions.Count; } }

        public int AddFlattenRegion(Geometry region, string tag)
        {
            m_regions.Add(region);
            m_tags.Add(tag);
            m_visibles.Add(true);
            return m_regions.Count - 1;
        }

        public Geometry GetFlattenRegion(int index) { return m_regions[index]; }

        public string GetFlattenRegionTag(int index) { return m_tags[index]; }

        public void SetFlattenRegionTag(int index, string tag) { m_tags[index] = tag; }

        public int IndexOfFlattenRegion(string tag) { return m_tags.IndexOf(tag); }

        public bool RemoveFlattenRegion(int index)
        {
            if (index < 0 || index >= m_regions.Count)
            {
                return false;
            }
            m_regions.RemoveAt(index);
            m_tags.RemoveAt(index);
            m_visibles.RemoveAt(index);
            return true;
        }

        public void SetObjectsVisible(List<int> indexes, bool visible)
        {
            foreach (int index in indexes)
            {
                m_visibles[index] = visible;
            }
        }
    }
}
