// Stand-in for Janus.Windows.Ribbon.RibbonTabCollection: the tabs of a ribbon or of a contextual tab.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.Ribbon
{

    public class RibbonTabCollection : IEnumerable
    {
        private readonly List<RibbonTab> m_tabs = new List<RibbonTab>();

        internal RibbonTabCollection(object owner)
        {
            Owner = owner;
        }

        internal object Owner { get; private set; }

        public int Count
        {
            get { return m_tabs.Count; }
        }

        public RibbonTab this[int index]
        {
            get { return m_tabs[index]; }
        }

        public void Add(RibbonTab tab)
        {
            Insert(m_tabs.Count, tab);
        }

        public void AddRange(RibbonTab[] tabs)
        {
            foreach (RibbonTab tab in tabs)
            {
                Add(tab);
            }
        }

        public void Insert(int index, RibbonTab tab)
        {
            m_tabs.Insert(index, tab);
            tab.Owner = this;
            Changed();
        }

        public bool Contains(RibbonTab tab)
        {
            return m_tabs.Contains(tab);
        }

        public int IndexOf(RibbonTab tab)
        {
            return m_tabs.IndexOf(tab);
        }

        public void Remove(RibbonTab tab)
        {
            if (m_tabs.Remove(tab))
            {
                tab.Owner = null;
                Changed();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(m_tabs[index]);
        }

        public void Clear()
        {
            foreach (RibbonTab tab in m_tabs)
            {
                tab.Owner = null;
            }
            m_tabs.Clear();
            Changed();
        }

        public bool Contains(string key)
    {
        return m_tabs.Exists(item => item.Key == key);
    }

    public IEnumerator GetEnumerator()
        {
            return m_tabs.GetEnumerator();
        }

        private void Changed()
        {
            Ribbon ribbon = Ribbon.Of(Owner);
            if (ribbon != null)
            {
                ribbon.ContentChanged();
            }
        }

        /// <summary>
        /// The first item with the key, or null.
        /// </summary>
        public RibbonTab this[string key]
        {
            get { return m_tabs.Find(item => item.Key == key); }
        }
    }
}
