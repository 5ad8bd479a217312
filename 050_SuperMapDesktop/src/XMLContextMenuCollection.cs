/*
 * Keeps the context-menu definitions in a List and exposes them as an IList, with case-insensitive
 * lookup by menu-strip name. The class also implements IEnumerator over itself through
 * m_currentIndex, but GetEnumerator hands out the inner list's own enumerator, so foreach never
 * moves m_currentIndex. That index moves only through explicit MoveNext and Reset calls, and the
 * enumerator getters and the name lookup reset it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class XMLContextMenuCollection : IEnumerator<XMLContextMenu>, IList<XMLContextMenu>
    {
        private List<XMLContextMenu> m_contextMenus;

        public XMLContextMenuCollection()
        {
            // -1 means before the first item; Current must not be read until MoveNext has returned
            // true, or the list indexer throws ArgumentOutOfRangeException.
            m_currentIndex = -1;
            m_contextMenus = new List<XMLContextMenu>();
        }

        public bool Load()
        {
            return true;
        }

        #region ICollection<XMLContextMenu> 成员

        public virtual void Add(XMLContextMenu item)
        {
            m_contextMenus.Add(item);
        }

        public void Clear()
        {
            m_contextMenus.Clear();
        }

        public bool Contains(XMLContextMenu item)
        {
            return m_contextMenus.Contains(item);
        }

        public void CopyTo(XMLContextMenu[] array, int arrayIndex)
        {
        }

        public int Count
        {
            get { return m_contextMenus.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(XMLContextMenu item)
        {
            m_contextMenus.Remove(item);
            return true;
        }

        #endregion

        #region IEnumerator<XMLContextMenu> 成员

        public XMLContextMenu Current
        {
            get { return m_contextMenus[m_currentIndex]; }
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator 成员

        object System.Collections.IEnumerator.Current
        {
            get { return m_contextMenus[m_currentIndex]; }
        }

        public bool MoveNext()
        {
            bool result = true;
            m_currentIndex++;
            // Moving past the end returns false and resets the index to -1, so a further MoveNext
            // starts again at the first item. Example: with two menus, the calls return true,
            // true, false, and then true again for the first menu.
            if (m_currentIndex >= this.Count)
            {
                result = false;
                Reset();
            }
            return result;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable<XMLContextMenu> 成员

        public IEnumerator<XMLContextMenu> GetEnumerator()
        {
            Reset();
            // A List enumerator throws if the list changes during a foreach, so Add, Insert or
            // Remove must wait until the loop ends.
            return m_contextMenus.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            Reset();
            return m_contextMenus.GetEnumerator();
        }

        #endregion

        #region IList<XMLContextMenu> 成员

        public int IndexOf(XMLContextMenu item)
        {
            return m_contextMenus.IndexOf(item);
        }

        public void Insert(int index, XMLContextMenu item)
        {
            m_contextMenus.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_contextMenus.RemoveAt(index);
        }

        public XMLContextMenu this[int index]
        {
            get
            {
                return m_contextMenus[index];
            }
            set
            { }
        }

        #region 其他属性和方法

        private int m_currentIndex = -1;

        /// <summary>
        /// 返回自身的索引器索引器，根据名称查找，忽略大小写
        /// </summary>
        public XMLContextMenu this[string name]
        {
            get
            {
                XMLContextMenu result = null;

                foreach (XMLContextMenu item in m_contextMenus)
                {
                    // string.Compare with ignoreCase set to true matches names regardless of
                    // letter case under the current culture; the first match wins, and null is
                    // returned when nothing matches.
                    if (string.Compare(item.MenuStrip, name, true) == 0)
                    {
                        result = item;
                        break;
                    }
                }

                // The shared index is reset after every name lookup, so a lookup in the middle of
                // a manual MoveNext loop restarts that loop.
                Reset();

                return result;
            }
            set
            { }
        }

        public bool Contains(string name)
        {
            // Built on the name indexer, so it also ignores case and resets m_currentIndex.
            return this[name] != null;
        }

        public void Sort()
        {
            // Uses the default comparer, so the order comes from XMLContextMenu's own comparison;
            // List.Sort throws InvalidOperationException if the type provides none.
            m_contextMenus.Sort();
        }

        #endregion

        #endregion
    }
}
