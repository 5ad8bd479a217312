// Stand-in for the engine's SuperMap.Data.FieldInfos: the fields of a dataset, by index or by name (names compare without case).
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class FieldInfos : IEnumerable
    {
        private readonly List<FieldInfo> m_fields = new List<FieldInfo>();

        public int Count { get { return m_fields.Count; } }
        public FieldInfo this[int index] { get { return m_fields[index]; } }
        public FieldInfo this[string name] { get { int i = IndexOf(name); return i < 0 ? null : m_fields[i]; } }
        public int IndexOf(string name) { return m_fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
        public int Add(FieldInfo field) { m_fields.Add(field); return m_fields.Count - 1; }
        public IEnumerator GetEnumerator() { return m_fields.GetEnumerator(); }
    }
}
