// Stand-in for the engine's SuperMap.Layout.LayoutSelection: the IDs of the selected layout elements; plain, only the members that callers use.
using System.Collections.Generic;

namespace SuperMap.Layout
{
    public class LayoutSelection
    {
        // Filled by the layout window when elements are picked.
        internal readonly List<int> m_ids = new List<int>();

        public int Count { get { return m_ids.Count; } }

        public int this[int index] { get { return m_ids[index]; } }
        public void Add(int id) { if (!m_ids.Contains(id)) { m_ids.Add(id); } }
        public void Clear() { m_ids.Clear(); }
    }
}
