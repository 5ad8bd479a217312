/*
 * Wraps a List of XMLComboBoxItem as an IList and also acts as its own IEnumerator. MoveNext,
 * Reset and Current share the m_currentIndex cursor. GetEnumerator resets that cursor and then
 * hands out the inner list's enumerator. Every list operation passes straight to the inner list,
 * so items keep insertion order and duplicates are allowed.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 下拉框项的集合
    /// </summary>
    internal class XMLComboBoxItemCollection:IEnumerator<XMLComboBoxItem>,IList<XMLComboBoxItem>
    {
        private List<XMLComboBoxItem> m_commands;
        /// <summary>
        /// Cursor for direct enumeration. A value of -1 means before the first item, so MoveNext
        /// must return true before Current is read.
        /// </summary>
        private int m_currentIndex = -1;

        public XMLComboBoxItemCollection()
        {
            m_currentIndex = -1;
            m_commands = new List<XMLComboBoxItem>();
        }

        #region ICollection

        public virtual void Add(XMLComboBoxItem item)
        {
            m_commands.Add(item);
        }

        public void Clear()
        {
            m_commands.Clear();
        }

        public bool Contains(XMLComboBoxItem item)
        {
            return m_commands.Contains(item);
        }

        public void CopyTo(XMLComboBoxItem[] array, int arrayIndex)
        {
        }

        public int Count
        {
            get
            {
                return m_commands.Count;
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(XMLComboBoxItem item)
        {
            m_commands.Remove(item);
            return true;
        }

        #endregion

        #region IEnumerator

        public XMLComboBoxItem Current
        {
            get
            {
                // At -1, or after MoveNext has returned false and reset the cursor, the list
                // indexer throws ArgumentOutOfRangeException.
                return m_commands[m_currentIndex];
            }
        }

        public void Dispose()
        {

        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return m_commands[m_currentIndex];
            }
        }

        /// <summary>
        /// At the end the position is reset, so the next direct pass starts over. foreach gets a
        /// separate enumerator and does not use this position.
        /// </summary>
        public bool MoveNext()
        {
            bool bMove = true;
            // With two items, the first two calls reach indexes 0 and 1 and return true. The third
            // reaches 2, which is not below Count, so it returns false and sets the cursor back to
            // -1.
            m_currentIndex++;
            if (m_currentIndex >= Count)
            {
                bMove = false;
                this.Reset();
            }
            return bMove;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable

        /// <summary>
        /// Returns a separate enumerator of the items, so loops over this instance may be nested.
        /// </summary>
        public IEnumerator<XMLComboBoxItem> GetEnumerator()
        {
            this.Reset();
            return m_commands.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            this.Reset();
            return m_commands.GetEnumerator();
        }
        #endregion

        #region IList<XMLComboBoxItem>
        public int IndexOf(XMLComboBoxItem item)
        {
            return m_commands.IndexOf(item);
        }

        public void Insert(int index, XMLComboBoxItem item)
        {
            // An index equal to Count appends the item; a negative index or one above Count throws
            // ArgumentOutOfRangeException.
            m_commands.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_commands.RemoveAt(index);
        }

        public XMLComboBoxItem this[int index]
        {
            get
            {
                return m_commands[index];
            }
            set
            {
                m_commands[index] = value;
            }
        }

        #endregion
    }
}
