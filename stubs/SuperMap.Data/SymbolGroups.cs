// Stand-in for the engine's SuperMap.Data.SymbolGroups: the child groups of a symbol group, created by name.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class SymbolGroups
    {
        private readonly List<SymbolGroup> m_groups = new List<SymbolGroup>();

        public int Count { get { return m_groups.Count; } }
        public SymbolGroup this[int index] { get { return m_groups[index]; } }
        public SymbolGroup this[string name] { get { return m_groups.Find(g => g.Name == name); } }
        public bool Contains(string name) { return this[name] != null; }
        public SymbolGroup Create(string name) { SymbolGroup group = new SymbolGroup(); group.Name = name; m_groups.Add(group); return group; }
        public bool Remove(string name) { return m_groups.RemoveAll(g => g.Name == name) > 0; }
        public IEnumerator<SymbolGroup> GetEnumerator() { return m_groups.GetEnumerator(); }
    }
}
