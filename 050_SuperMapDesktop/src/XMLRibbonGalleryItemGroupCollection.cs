/*
 * Holds ribbon gallery item groups in an inner list and serves them as an IList. It also acts as
 * its own IEnumerator with a shared position, and has a separate iterator for foreach loops.
 * Groups can be looked up by Key ignoring case, which Contains(string) relies on. Sort orders the
 * list with the element type's default comparison.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The list is also its own enumerator; each loop started through GetEnumerator keeps its own
    /// position, separate from the shared one.
    /// </summary>
    internal class XMLRibbonGalleryItemGroupCollection : IEnumerator<XMLRibbonGalleryItemGroup>, IList<XMLRibbonGalleryItemGroup>
    {
        /// <summary>
        /// Backing list for every member, created once in the constructor.
        /// </summary>
        private List<XMLRibbonGalleryItemGroup> m_groups;
        private int m_currentIndex = -1;

        public XMLRibbonGalleryItemGroupCollection()
        {
            m_currentIndex = -1;
            m_groups = new List<XMLRibbonGalleryItemGroup>();
        }

        #region ICollection<XMLRibbonGalleryItemGroup> Members

        public virtual void Add(XMLRibbonGalleryItemGroup item)
        {
            m_groups.Add(item);
        }

        public void Clear()
        {
            m_groups.Clear();
        }

        public bool Contains(XMLRibbonGalleryItemGroup item)
        {
            return m_groups.Contains(item);
        }

        public void CopyTo(XMLRibbonGalleryItemGroup[] array, int arrayIndex)
        {
        }

        public int Count
        {
            get { return m_groups.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(XMLRibbonGalleryItemGroup item)
        {
            m_groups.Remove(item);
            return true;
        }

        #endregion

        #region IEnumerator<Command> Members

        public XMLRibbonGalleryItemGroup Current
        {
            // Reads the shared position, which stays at -1 until MoveNext returns true, so reading
            // it earlier throws ArgumentOutOfRangeException.
            get { return m_groups[m_currentIndex]; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator Members

        object System.Collections.IEnumerator.Current
        {
            get { return m_groups[m_currentIndex]; }
        }

        public bool MoveNext()
        {
            bool moved = true;
            m_currentIndex++;
            // Once the position passes the last group, MoveNext returns false and goes back to -1,
            // so a new walk starts from the first group.
            if (m_currentIndex >= this.Count)
            {
                moved = false;
                Reset();
            }
            return moved;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable<Command> Members

        public IEnumerator<XMLRibbonGalleryItemGroup> GetEnumerator()
        {
            // Returns a separate enumerator, so loops over this list may be nested.
            return EnumerateGroups();
        }

        private IEnumerator<XMLRibbonGalleryItemGroup> EnumerateGroups()
        {
            // Reads Count and the indexer on each step instead of using the list's enumerator, so
            // changing the list during a loop does not throw. A group added at the end is still
            // visited. Removing a group at or before the current one shifts the rest left, so the
            // next group is skipped.
            for (int i = 0; i < m_groups.Count; i++)
            {
                yield return m_groups[i];
            }
        }

        #endregion


        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return EnumerateGroups();
        }
        #endregion

        #region IList<XMLRibbonGalleryItemGroup> 成员

        public int IndexOf(XMLRibbonGalleryItemGroup item)
        {
            return m_groups.IndexOf(item);
        }

        public void Insert(int index, XMLRibbonGalleryItemGroup item)
        {
            m_groups.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_groups.RemoveAt(index);
        }

        public XMLRibbonGalleryItemGroup this[int index]
        {
            get
            {
                return m_groups[index];
            }
            set
            {
                m_groups[index] = value;
            }
        }

        #endregion

        /// <summary>
        /// 按名称获取器集合中的命令
        /// </summary>
        public XMLRibbonGalleryItemGroup this[string name]
        {
            get
            {
                XMLRibbonGalleryItemGroup item = null;
                // Walks with the iterator from GetEnumerator, which keeps its own position apart
                // from the shared one.
                foreach (XMLRibbonGalleryItemGroup group in this)
                {
                    // string.Compare with ignoreCase true compares in the current culture, so
                    // "Table" and "table" match; the first match in list order wins, and null is
                    // returned when none matches.
                    if (string.Compare(group.Key, name, true) == 0)
                    {
                        item = group;
                        break;
                    }
                }
                // Reset leaves the shared position at the start.
                Reset();
                return item;
            }
            set { }
        }
        /// <summary>
        /// 是否包含命令
        /// </summary>
        /// <param name="name">命令名称</param>
        /// <returns>布尔值</returns>
        public bool Contains(string name)
        {
            // True when the name indexer finds a group; the lookup ignores case.
            return (this[name] != null);
        }
        
        public void Sort()
        {
            // List.Sort with the default comparer; it is not stable, so groups that compare equal
            // may change order.
            m_groups.Sort();
        }
    }
}
