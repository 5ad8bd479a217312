// Stand-in for Janus.Windows.ButtonBar.ButtonBarItemCollection: the items of a button bar group.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.ButtonBar
{

    public class ButtonBarItemCollection : IEnumerable
    {
        private readonly List<ButtonBarItem> m_items = new List<ButtonBarItem>();
        private readonly ButtonBarGroup m_group;

        internal ButtonBarItemCollection(ButtonBarGroup group)
        {
            m_group = group;
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public ButtonBarItem this[int index]
        {
            get { return m_items[index]; }
        }

        public void Add(ButtonBarItem item)
        {
            Insert(m_items.Count, item);
        }

        public ButtonBarItem Add(string text, int imageIndex)
        {
            ButtonBarItem item = new ButtonBarItem(text, imageIndex, imageIndex);
            Add(item);
            return item;
        }

        public void AddRange(ButtonBarItem[] items)
        {
            foreach (ButtonBarItem item in items)
            {
                Add(item);
            }
        }

        public void Insert(int index, ButtonBarItem item)
        {
            m_items.Insert(index, item);
            item.Group = m_group;
            m_group.Changed();
        }

        public bool Contains(ButtonBarItem item)
        {
            return m_items.Contains(item);
        }

        public int IndexOf(ButtonBarItem item)
        {
            return m_items.IndexOf(item);
        }

        public void Remove(ButtonBarItem item)
        {
            if (m_items.Remove(item))
            {
                item.Group = null;
                m_group.Changed();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(m_items[index]);
        }

        public void Clear()
        {
            foreach (ButtonBarItem item in m_items)
            {
                item.Group = null;
            }
            m_items.Clear();
            m_group.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        /// <summary>
        /// The first item with the key, null when none has it.
        /// </summary>
        public ButtonBarItem this[string key]
        {
            get { return m_items.Find(item => item.Key == key); }
        }
    }
}
