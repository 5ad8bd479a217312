// Stand-in for the GIS engine's WeightFieldInfos (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class WeightFieldInfos : IEnumerable<WeightFieldInfo>
    {
        private readonly List<WeightFieldInfo> m_items = new List<WeightFieldInfo>();
        public int Count { get { return m_items.Count; } }
        public WeightFieldInfo this[int index] { get { return m_items[index]; } }
        public WeightFieldInfo this[string name] { get { return m_items.Find(i => i.Name == name); } }
        public int Add(WeightFieldInfo value) { m_items.Add(value); return m_items.Count - 1; }
        public bool Remove(int index) { if (index < 0 || index >= m_items.Count) return false; m_items.RemoveAt(index); return true; }
        public void Clear() { m_items.Clear(); }
        public int IndexOf(string name) { return m_items.FindIndex(i => i.Name == name); }
        public IEnumerator<WeightFieldInfo> GetEnumerator() { return m_items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_items.GetEnumerator(); }
    }
}
