// Stand-in for the GIS engine's SupplyCenters (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class SupplyCenters : IEnumerable<SupplyCenter>
    {
        private readonly List<SupplyCenter> m_items = new List<SupplyCenter>();
        public int Count { get { return m_items.Count; } }
        public SupplyCenter this[int index] { get { return m_items[index]; } }
        public int Add(SupplyCenter value) { m_items.Add(value); return m_items.Count - 1; }
        public void Clear() { m_items.Clear(); }
        public IEnumerator<SupplyCenter> GetEnumerator() { return m_items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_items.GetEnumerator(); }
    }
}
