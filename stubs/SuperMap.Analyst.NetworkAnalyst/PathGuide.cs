// Stand-in for the GIS engine's PathGuide (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class PathGuide
    {
        private readonly List<PathGuideItem> m_items = new List<PathGuideItem>();
        public int Count { get { return m_items.Count; } }
        public PathGuideItem this[int index] { get { return m_items[index]; } }
    }
}
