/*
 * Stores dock bar definitions in a list and adds merging rules on top of the usual list
 * operations. Add appends single dock bars but folds a group into an existing group with the same
 * key, while the string indexer finds an item by key ignoring case. The class also implements
 * IEnumerator over its own cursor. Because foreach uses the inner list's enumerator, that cursor
 * moves only on explicit MoveNext calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 定义XMLDockBarBase类型的集合。
    /// </summary>
    internal class XMLDockBarCollection : IEnumerator<XMLDockBarBase>, IList<XMLDockBarBase>
    {
        private List<XMLDockBarBase> m_dockBars;
        /// <summary>
        /// The index of the collection's own enumerator; foreach gets a separate enumerator of the
        /// list, so nested loops and this[string] inside a foreach do not share it.
        /// </summary>
        private int m_currentIndex = -1;

        public XMLDockBarCollection()
        {
            m_currentIndex = -1;
            m_dockBars = new List<XMLDockBarBase>();
        }

        public bool Load()
        {
            return true;
        }

        #region IList<XMLDockBarBase> 成员

        /// <summary>
        /// Single bars are always appended, even with a repeated key. A group whose key matches an
        /// existing group by case-sensitive Equals gives its bars to that group through AddSubItem
        /// and is itself dropped. Items of any other type, including null, are ignored.
        /// </summary>
        public virtual void Add(XMLDockBarBase item)
        {
            if (item is XMLDockBar)
            {
                m_dockBars.Add(item);
            }
            else if (item is XMLDockBarGroup)
            {
                XMLDockBarGroup newDockBarGroup = item as XMLDockBarGroup;
                XMLDockBarGroup findGroup = null;

                for (int i = 0; i < m_dockBars.Count; i++)
                {
                    XMLDockBarGroup groupTemp = m_dockBars[i] as XMLDockBarGroup;

                    if (groupTemp != null)
                    {
                        // This match is case-sensitive, while this[string] compares keys ignoring
                        // case. Groups keyed Tools and tools therefore stay apart here but collide
                        // on lookup.
                        if (newDockBarGroup.Key.Equals(groupTemp.Key))
                        {
                            findGroup = groupTemp;
                            break;
                        }
                    }
                }

                if (findGroup != null)
                {
                    for (int i = 0; i < newDockBarGroup.DockBars.Count; i++)
                    {
                        findGroup.AddSubItem(newDockBarGroup.DockBars[i]);
                    }
                }
                else
                {
                    m_dockBars.Add(item);
                }
            }
        }

        public void Clear()
        {
            m_dockBars.Clear();
        }

        public bool Contains(XMLDockBarBase item)
        {
            return m_dockBars.Contains(item);
        }

        public void CopyTo(XMLDockBarBase[] array, int arrayIndex)
        {

        }

        public int Count
        {
            get
            {
                return m_dockBars.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool Remove(XMLDockBarBase item)
        {
            m_dockBars.Remove(item);
            return true;
        }

        #endregion

        #region IEnumerator<XMLDockBarBase> 成员

        public XMLDockBarBase Current
        {
            get
            {
                // Valid only after a MoveNext that returned true and before the next reset; at -1
                // the list indexer throws ArgumentOutOfRangeException.
                return m_dockBars[m_currentIndex];
            }
        }

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator 成员

        object IEnumerator.Current
        {
            get
            {
                return m_dockBars[m_currentIndex];
            }
        }

        /// <summary>
        /// With two items, the first two calls return true at index 0 and 1. The third call reaches
        /// 2, returns false and resets to -1, so the next call starts over at the first item.
        /// </summary>
        public bool MoveNext()
        {
            bool ret = true;

            m_currentIndex++;

            if (m_currentIndex >= this.Count)
            {
                ret = false;
                this.Reset();
            }

            return ret;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable<XMLDockBarBase> 成员

        public IEnumerator<XMLDockBarBase> GetEnumerator()
        {
            // Resets this object's cursor but returns the list's own enumerator, which throws if
            // the list is modified while a foreach is running.
            this.Reset();
            return m_dockBars.GetEnumerator();
        }


        #endregion

        #region IEnumerable 成员

        IEnumerator IEnumerable.GetEnumerator()
        {
            this.Reset();
            return m_dockBars.GetEnumerator();
        }

        #endregion

        #region IList<XMLDockBarBase> 成员

        public int IndexOf(XMLDockBarBase item)
        {
            return m_dockBars.IndexOf(item);
        }

        public void Insert(int index, XMLDockBarBase item)
        {
            m_dockBars.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_dockBars.RemoveAt(index);
        }

        public XMLDockBarBase this[int index]
        {
            get
            {
                return m_dockBars[index];
            }
            set
            {
                m_dockBars[index] = value;
            }
        }

        #endregion

        public XMLDockBarBase this[string name]
        {
            get
            {
                XMLDockBarBase dockBarBase = null;

                foreach (XMLDockBarBase dockBar in this)
                {
                    // Uses string.Compare with ignoreCase true; the first match in list order
                    // wins, and null is returned when nothing matches.
                    if (string.Compare(dockBar.Key, name, true) == 0)
                    {
                        dockBarBase = dockBar;
                        break;
                    }
                }

                // Keeps the collection's own cursor at -1 after a lookup.
                this.Reset();

                return dockBarBase;
            }
            set
            {

            }
        }

        public bool Contains(string name)
        {
            // Case-insensitive, since it goes through the string indexer.
            return this[name] != null;
        }

        /// <summary>
        /// DockBarCollection集合排序
        /// </summary>
        public void Sort()
        {
            //小于0，表示小面的对象保留在最前面，把大的往后面排
            m_dockBars.Sort();
        }
    }
}
