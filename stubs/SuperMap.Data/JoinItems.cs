// Stand-in for the engine's SuperMap.Data.JoinItems: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class JoinItems
    {
        private readonly System.Collections.Generic.List<JoinItem> m_items = new System.Collections.Generic.List<JoinItem>();
        public JoinItem[] ToArray() { return m_items.ToArray(); }
        public void AddRange(JoinItem[] items) { m_items.AddRange(items); }
        public int Count { get { return m_items.Count; } }
        public JoinItem this[int index] { get { return m_items[index]; } }
        public int Add(JoinItem item) { m_items.Add(item); return m_items.Count - 1; }
        public void Clear() { m_items.Clear(); }
        public System.Collections.Generic.IEnumerator<JoinItem> GetEnumerator() { return m_items.GetEnumerator(); }
    }
}
