// Stand-in for the engine's SuperMap.Data.FieldInfos: the fields of a vector dataset, holding what is added.
// Stand-in for the engine's SuperMap.Data.FieldInfos: the fields of a dataset, by index or by name (names compare without case).
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class FieldInfos : IEnumerable<FieldInfo>
    {
        private readonly List<FieldInfo> m_items = new List<FieldInfo>();

        public FieldInfos()
        {
        }

        public FieldInfos(FieldInfo[] fieldInfos)
        {
            m_items.AddRange(fieldInfos);
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public FieldInfo this[int index]
        {
            get { return m_items[index]; }
        }

        public int Add(FieldInfo fieldInfo)
        {
            m_items.Add(fieldInfo);
            return m_items.Count - 1;
        }

        public FieldInfo[] ToArray()
        {
            return m_items.ToArray();
        }

        public IEnumerator<FieldInfo> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
        // The lookups by name read the same fields that are added and counted.
        private List<FieldInfo> m_fields { get { return m_items; } }

        public FieldInfo this[string name] { get { int i = IndexOf(name); return i < 0 ? null : m_fields[i]; } }
        public int IndexOf(string name) { return m_fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
        // A dataset's SmID field carries the ID sign; no other field carries a sign in the stand-in.
        public string GetFieldNameBySign(FieldSign sign) { return sign == FieldSign.ID && Contains("SmID") ? "SmID" : string.Empty; }
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_items.Count)
            {
                return false;
            }
            m_items.RemoveAt(index);
            return true;
        }
        public void AddRange(FieldInfo[] fieldInfos) { m_items.AddRange(fieldInfos); }
        public void Dispose() { }
    }
}
