/*
 * Keeps the items of a ribbon combo box in order in a list and exposes them as an IList by
 * position. The same object also acts as its own IEnumerator through a cursor field that MoveNext,
 * Current and Reset use. GetEnumerator resets that cursor and hands out the list's enumerator.
 */
using System.Collections;
using System.Collections.Generic;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Each foreach gets its own enumerator of the items, so a nested foreach over the same
    /// instance does not share a cursor.
    /// </summary>
    internal class XMLRibbonComboBoxItemCollection : IEnumerator<XMLRibbonComboBoxItem>, IList<XMLRibbonComboBoxItem>
    {
        private List<XMLRibbonComboBoxItem> m_commands;
        /// <summary>
        /// Starts at -1, meaning before the first item, and returns there after each pass; only the
        /// IEnumerator members move it.
        /// </summary>
        private int m_currentIndex = -1;

        public XMLRibbonComboBoxItemCollection()
        {
            m_currentIndex = -1;
            m_commands = new List<XMLRibbonComboBoxItem>();
        }

        public virtual void Add(XMLRibbonComboBoxItem item)
        {
            m_commands.Add(item);
        }

        public void Clear()
        {
            m_commands.Clear();
        }

        public bool Contains(XMLRibbonComboBoxItem item)
        {
            return m_commands.Contains(item);
        }

        public void CopyTo(XMLRibbonComboBoxItem[] array, int arrayIndex)
        {
        }

        public Int32 Count { get { return m_commands.Count; } }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(XMLRibbonComboBoxItem item)
        {
            m_commands.Remove(item);
            return true;
        }

        public XMLRibbonComboBoxItem Current
        {
            // At cursor -1 the list indexer throws ArgumentOutOfRangeException, so MoveNext must
            // have returned true before Current is read.
            get { return m_commands[m_currentIndex]; }
        }

        public void Dispose()
        {
        }

        object IEnumerator.Current
        {
            get
            {
                return m_commands[m_currentIndex];
            }
        }

        /// <summary>
        /// When the index passes the end, the cursor is reset to -1 so the next direct pass starts
        /// again from the first item.
        /// </summary>
        public bool MoveNext()
        {
            bool ret = true;
            // For three items the cursor goes to 0, 1 and 2 with true results, then reaches 3 and
            // the call returns false.
            ++m_currentIndex;
            if (m_currentIndex >= this.Count)
            {
                ret = false;
                Reset();
            }
            return ret;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }

        public IEnumerator<XMLRibbonComboBoxItem> GetEnumerator()
        {
            // Rewinding here restarts any direct MoveNext pass on this instance that is under way.
            this.Reset();
            return m_commands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            this.Reset();
            return m_commands.GetEnumerator();
        }


        public int IndexOf(XMLRibbonComboBoxItem item)
        {
            return m_commands.IndexOf(item);
        }

        public void Insert(int index, XMLRibbonComboBoxItem item)
        {
            m_commands.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_commands.RemoveAt(index);
        }


        /// <summary>
        /// Reads and replaces by position with the list's bounds checks, so an index outside 0 to
        /// Count-1 throws.
        /// </summary>
        public XMLRibbonComboBoxItem this[int index]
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
    }
}
