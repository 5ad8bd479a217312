/*
 * Wraps the item and group collections of the underlying Janus button bar behind the UIButtonBar
 * types. Neither wrapper stores items itself: each call forwards to the wrapped collection,
 * passing InternalObject (InternelObject for the bar) on the way in and reading each wrapped
 * object's Tag back as the wrapper on the way out. The inherited CollectionBase list stays empty,
 * which is why Count and GetEnumerator are redeclared with new to read the wrapped collection.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SuperMap.Desktop.UI
{
    public class UIButtonBarItemCollection : CollectionBase
    {
        private UIButtonBarGroup m_group;

        #region 构造函数
        internal UIButtonBarItemCollection(UIButtonBarGroup group)
        {
            this.m_group = group;
        }
        #endregion

        #region 索引器

        public UIButtonBarItem this[int index]
        {
            get
            {
                // Tag must hold the wrapper; an entry added to the wrapped collection directly,
                // without one, reads back as null.
                return m_group.InternalObject.Items[index].Tag as UIButtonBarItem;
            }
        }

        public UIButtonBarItem this[string key]
        {
            get
            {
                return m_group.InternalObject.Items[key].Tag as UIButtonBarItem;
            }
        }

        #endregion

        #region 方法

        public void Add(UIButtonBarItem item)
        {
            m_group.InternalObject.Items.Add(item.InternalObject);
        }

        public void Add(string text)
        {
            UIButtonBarItem item = new UIButtonBarItem(text);
            this.Add(item);
        }

        public void Add(string text, int imageIndex)
        {
            UIButtonBarItem item = new UIButtonBarItem(text, imageIndex);

            if (item != null)
            {
                // The same image index is applied as LargeImageIndex too, so the item shows an
                // image in both small and large display.
                item.LargeImageIndex = imageIndex;
            }

            this.Add(item);
        }

        /// <summary>
        /// Unwraps into one array and adds it in a single call; a null entry throws inside the loop
        /// before anything is added.
        /// </summary>
        public void AddRange(UIButtonBarItem[] items)
        {
            List<Janus.Windows.ButtonBar.ButtonBarItem> innerButtonItems = new List<Janus.Windows.ButtonBar.ButtonBarItem>(items.Length);
            foreach (var item in items)
            {
                innerButtonItems.Add(item.InternalObject);
            }
            m_group.InternalObject.Items.AddRange(innerButtonItems.ToArray());
        }

        public void Clear()
        {
            m_group.InternalObject.Items.Clear();
        }

        public bool Contains(UIButtonBarItem item)
        {
            return m_group.InternalObject.Items.Contains(item.InternalObject);
        }

        public void Insert(int index, UIButtonBarItem item)
        {
            m_group.InternalObject.Items.Insert(index, item.InternalObject);
        }

        public void Remove(UIButtonBarItem item)
        {
            m_group.InternalObject.Items.Remove(item.InternalObject);
        }

        public void RemoveAt(int index)
        {
            m_group.InternalObject.Items.RemoveAt(index);
        }

        /// <summary>
        /// new hides CollectionBase's Count only for callers typed as this class; through IList or
        /// CollectionBase they see the empty base list and get 0.
        /// </summary>
        public new int Count
        {
            get
            {
                return m_group.InternalObject.Items.Count;
            }
        }

        /// <summary>
        /// Yields through the indexer, so each element is the Tag wrapper of the current wrapped
        /// item at that position.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }
        #endregion
    }

    public class UIButtonBarGroupCollection : CollectionBase
    {
        private UIButtonBar m_bar;

        #region 构造函数

        internal UIButtonBarGroupCollection(UIButtonBar bar)
        {
            m_bar = bar;
        }

        #endregion

        #region 索引器

        public UIButtonBarGroup this[int index]
        {
            get
            {
                return m_bar.InternelObject.Groups[index].Tag as UIButtonBarGroup;
            }
        }

        public UIButtonBarGroup this[string key]
        {
            get
            {
                return m_bar.InternelObject.Groups[key].Tag as UIButtonBarGroup;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Container groups first put their container control into the bar's Controls, so the
        /// control is parented to the bar before its group is added.
        /// </summary>
        public void Add(UIButtonBarGroup group)
        {
            if (group is UIButtonBarContainerGroup)
            {
                m_bar.InternelObject.Controls.Add((group as UIButtonBarContainerGroup).ContainerControl);
            }

            m_bar.InternelObject.Groups.Add(group.InternalObject);
        }

        public void Add(string text)
        {
            UIButtonBarGroup group = new UIButtonBarGroup(text);
            this.Add(group);
        }

        /// <summary>
        /// Goes through Add for each group, unlike the item AddRange, so container controls are
        /// attached here as well.
        /// </summary>
        public void AddRange(UIButtonBarGroup[] groups)
        {
            foreach (var group in groups)
            {
                this.Add(group);
            }
        }

        public bool Contains(UIButtonBarGroup group)
        {
            return m_bar.InternelObject.Groups.Contains(group.InternalObject);
        }

        public void Insert(int index, UIButtonBarGroup group)
        {
            if (group is UIButtonBarContainerGroup)
            {
                m_bar.InternelObject.Controls.Add((group as UIButtonBarContainerGroup).ContainerControl);
            }

            m_bar.InternelObject.Groups.Insert(index, group.InternalObject);
        }

        /// <summary>
        /// CollectionBase.Clear calls OnClear before clearing its own list, so Clear() empties the
        /// wrapped groups; the base list it clears afterwards is already empty.
        /// </summary>
        protected override void OnClear()
        {
            m_bar.InternelObject.Groups.Clear();
        }

        public void Remove(UIButtonBarGroup group)
        {
            m_bar.InternelObject.Groups.Remove(group.InternalObject);
        }

        /// <summary>
        /// new hides CollectionBase's RemoveAt, so only callers typed as this class reach the
        /// wrapped groups; through IList the call goes to the empty base list.
        /// </summary>
        public new void RemoveAt(int index)
        {
            m_bar.InternelObject.Groups.RemoveAt(index);
        }

        public new int Count
        {
            get
            {
                return m_bar.InternelObject.Groups.Count;
            }
        }

        public new IEnumerator GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }
        #endregion
    }
}
