// Stand-in for Janus.Windows.Ribbon.RibbonGroupCollection: the groups of a ribbon tab.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.Ribbon
{

    public class RibbonGroupCollection : IEnumerable
    {
        private readonly List<RibbonGroup> m_groups = new List<RibbonGroup>();
        private readonly RibbonTab m_tab;

        internal RibbonGroupCollection(RibbonTab tab)
        {
            m_tab = tab;
        }

        public int Count
        {
            get { return m_groups.Count; }
        }

        public RibbonGroup this[int index]
        {
            get { return m_groups[index]; }
        }

        public void Add(RibbonGroup group)
        {
            Insert(m_groups.Count, group);
        }

        public void AddRange(RibbonGroup[] groups)
        {
            foreach (RibbonGroup group in groups)
            {
                Add(group);
            }
        }

        public void Insert(int index, RibbonGroup group)
        {
            m_groups.Insert(index, group);
            group.Tab = m_tab;
            Changed();
        }

        public bool Contains(RibbonGroup group)
        {
            return m_groups.Contains(group);
        }

        public int IndexOf(RibbonGroup group)
        {
            return m_groups.IndexOf(group);
        }

        public void Remove(RibbonGroup group)
        {
            if (m_groups.Remove(group))
            {
                group.Tab = null;
                Changed();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(m_groups[index]);
        }

        public void Clear()
        {
            foreach (RibbonGroup group in m_groups)
            {
                group.Tab = null;
            }
            m_groups.Clear();
            Changed();
        }

        public bool Contains(string key)
    {
        return m_groups.Exists(item => item.Key == key);
    }

    public IEnumerator GetEnumerator()
        {
            return m_groups.GetEnumerator();
        }

        private void Changed()
        {
            if (m_tab.Ribbon != null)
            {
                m_tab.Ribbon.ContentChanged();
            }
        }

        /// <summary>
        /// The first item with the key, or null.
        /// </summary>
        public RibbonGroup this[string key]
        {
            get { return m_groups.Find(item => item.Key == key); }
        }
    }
}
