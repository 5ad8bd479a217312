// Stand-in for Janus.Windows.ButtonBar.ButtonBarGroupCollection: the groups of a button bar.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.ButtonBar
{

    public class ButtonBarGroupCollection : IEnumerable
    {
        private readonly List<ButtonBarGroup> m_groups = new List<ButtonBarGroup>();
        private readonly ButtonBar m_bar;

        internal ButtonBarGroupCollection(ButtonBar bar)
        {
            m_bar = bar;
        }

        public int Count
        {
            get { return m_groups.Count; }
        }

        public ButtonBarGroup this[int index]
        {
            get { return m_groups[index]; }
        }

        public void Add(ButtonBarGroup group)
        {
            Insert(m_groups.Count, group);
        }

        public ButtonBarGroup Add(string text)
        {
            ButtonBarGroup group = new ButtonBarGroup(text);
            Add(group);
            return group;
        }

        public void Insert(int index, ButtonBarGroup group)
        {
            m_groups.Insert(index, group);
            group.ButtonBar = m_bar;
            m_bar.LayoutGroups();
        }

        public bool Contains(ButtonBarGroup group)
        {
            return m_groups.Contains(group);
        }

        public int IndexOf(ButtonBarGroup group)
        {
            return m_groups.IndexOf(group);
        }

        public void Remove(ButtonBarGroup group)
        {
            if (m_groups.Remove(group))
            {
                group.ButtonBar = null;
                m_bar.LayoutGroups();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(m_groups[index]);
        }

        public void Clear()
        {
            foreach (ButtonBarGroup group in m_groups)
            {
                group.ButtonBar = null;
            }
            m_groups.Clear();
            m_bar.LayoutGroups();
        }

        public IEnumerator GetEnumerator()
        {
            return m_groups.GetEnumerator();
        }

        /// <summary>
        /// The first group with the key, null when none has it.
        /// </summary>
        public ButtonBarGroup this[string key]
        {
            get { return m_groups.Find(group => group.Key == key); }
        }
    }
}
