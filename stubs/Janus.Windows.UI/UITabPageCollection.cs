// Stand-in for Janus.Windows.UI.Tab.UITabPageCollection: the pages of a UITab, found by index or by key.
using System.Collections;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{

    public class UITabPageCollection : IEnumerable
    {
        private readonly TabControl.TabPageCollection m_pages;

        internal UITabPageCollection(TabControl.TabPageCollection pages)
        {
            m_pages = pages;
        }

        public int Count
        {
            get { return m_pages.Count; }
        }

        public UITabPage this[int index]
        {
            get { return m_pages[index] as UITabPage; }
        }

        public UITabPage this[string key]
        {
            get
            {
                foreach (TabPage page in m_pages)
                {
                    UITabPage uiPage = page as UITabPage;
                    if (uiPage != null && uiPage.Key == key)
                    {
                        return uiPage;
                    }
                }
                return null;
            }
        }

        public void Add(UITabPage page)
        {
            m_pages.Add(page);
        }

        public void Insert(int index, UITabPage page)
        {
            m_pages.Insert(index, page);
        }

        public bool Contains(UITabPage page)
        {
            return m_pages.Contains(page);
        }

        public void Remove(UITabPage page)
        {
            m_pages.Remove(page);
        }

        public void RemoveAt(int index)
        {
            m_pages.RemoveAt(index);
        }

        public void Clear()
        {
            m_pages.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return m_pages.GetEnumerator();
        }
    }
}
