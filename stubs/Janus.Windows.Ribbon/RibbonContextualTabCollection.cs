// Stand-in for Janus.Windows.Ribbon.RibbonContextualTabCollection: the contextual tabs of a ribbon.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.Ribbon
{

    public class RibbonContextualTabCollection : IEnumerable
    {
        private readonly List<RibbonContextualTab> m_tabs = new List<RibbonContextualTab>();
        private readonly Ribbon m_ribbon;

        internal RibbonContextualTabCollection(Ribbon ribbon)
        {
            m_ribbon = ribbon;
        }

        public int Count
        {
            get { return m_tabs.Count; }
        }

        public RibbonContextualTab this[int index]
        {
            get { return m_tabs[index]; }
        }

        public void Add(RibbonContextualTab tab)
        {
            m_tabs.Add(tab);
            tab.Ribbon = m_ribbon;
            m_ribbon.ContentChanged();
        }

        public void Remove(RibbonContextualTab tab)
        {
            if (m_tabs.Remove(tab))
            {
                tab.Ribbon = null;
                m_ribbon.ContentChanged();
            }
        }

        public bool Contains(RibbonContextualTab tab)
        {
            return m_tabs.Contains(tab);
        }

        public int IndexOf(RibbonContextualTab tab)
    {
        return m_tabs.IndexOf(tab);
    }

    public void Clear()
        {
            foreach (RibbonContextualTab tab in m_tabs)
            {
                tab.Ribbon = null;
            }
            m_tabs.Clear();
            m_ribbon.ContentChanged();
        }

        public bool Contains(string key)
    {
        return m_tabs.Exists(item => item.Key == key);
    }

    public IEnumerator GetEnumerator()
        {
            return m_tabs.GetEnumerator();
        }

        /// <summary>
        /// The first item with the key, or null.
        /// </summary>
        public RibbonContextualTab this[string key]
        {
            get { return m_tabs.Find(item => item.Key == key); }
        }
    }
}
