/*
 * Exposes the option items laid out in an OptionBase's table layout panel as an IList, reading and
 * changing the panel's Controls and RowStyles directly instead of keeping its own storage. The
 * panel's first child is skipped throughout, so item i is child i+1 and Count is one less than the
 * panel's child count. Insert, the indexer setter and CopyTo throw NotSupportedException, so items
 * can only be appended or removed. The class also acts as its own enumerator through a stored
 * cursor, while GetEnumerator hands out a separate iterator.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 选项项属性设置类。
    /// </summary>
    internal class OptionItemCollection:IList<OptionItem>, IEnumerator<OptionItem>
    {
        /// <summary>
        /// OptionBase
        /// </summary>
        private OptionBase m_option;
        /// <summary>
        /// Cursor used by MoveNext and Current; -1 means before the first item, as set by Reset.
        /// </summary>
        private int m_currentIndex;

        /// <summary>
        /// OptionItemCollection容器类的构造函数。
        /// </summary>
        /// <param name="option">OptionBase</param>
        internal OptionItemCollection(OptionBase option)
        {
            // Reset only sets the cursor to -1, so it can run before m_option is assigned.
            Reset();
            m_option = option;
        }

        public int IndexOf(OptionItem item)
        {
            // Subtracts one to turn a panel child index into an item index; for example the
            // panel's second child is item 0.
            return m_option.m_tableLayoutPanel.Controls.IndexOf(item) - 1;
        }

        public void Insert(int index, OptionItem item)
        {
            throw new System.NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            // Control and row style, where the row has one, are removed together so the panel rows
            // stay aligned with their items.
            m_option.m_tableLayoutPanel.Controls.RemoveAt(index+1);
            // Example: item 2 is child 3 and row style 3, so its style is removed only when the
            // panel has at least four row styles.
            if (index + 1 < m_option.m_tableLayoutPanel.RowStyles.Count)
            {
                m_option.m_tableLayoutPanel.RowStyles.RemoveAt(index+1);
            }
        }

        public OptionItem this[int index]
        {
            get
            {
                // The as cast gives null when the child at that position is not an OptionItem.
                return m_option.m_tableLayoutPanel.Controls[index+1] as OptionItem;
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }

        public void Add(OptionItem item)
        {
            // The row passed is the current child count, so with the first child and two items (3
            // children) the new item goes into column 0, row 3.
            m_option.m_tableLayoutPanel.Controls.Add(item, 0, m_option.m_tableLayoutPanel.Controls.Count );
        }

        public void Clear()
        {
            // Panel child 0 and its row style are kept; only the option items are removed.
            for (int i = m_option.m_tableLayoutPanel.Controls.Count - 1; i >= 1; i--)
            {
                // Removing from the highest index down keeps the indexes still to be visited
                // valid.
                m_option.m_tableLayoutPanel.Controls.RemoveAt(i);
            }
            while (m_option.m_tableLayoutPanel.RowStyles.Count > 1)
            {
                m_option.m_tableLayoutPanel.RowStyles.RemoveAt(m_option.m_tableLayoutPanel.RowStyles.Count - 1);
            }
        }

        public bool Contains(OptionItem item)
        {
            return m_option.m_tableLayoutPanel.Controls.Contains(item);
        }

        public void CopyTo(OptionItem[] array, int arrayIndex)
        {
            throw new System.NotSupportedException();
        }

        public int Count
        {
            get
            {
                return m_option.m_tableLayoutPanel.Controls.Count - 1;
            }
        }
        
        public bool IsReadOnly
        {
            get
            {
                // Read-only state follows the panel, so a disabled panel reports the collection as
                // read-only.
                return !m_option.m_tableLayoutPanel.Enabled;
            }
        }

        public bool Remove(OptionItem item)
        {
            // Remove goes through IndexOf's offset, so it removes the same child IndexOf reports,
            // and returns true whenever RemoveAt does not throw.
            int index=IndexOf(item);
            RemoveAt(index);
            return true;
        }

        #region IEnumerable<OptionItem> 成员

        public IEnumerator<OptionItem> GetEnumerator()
        {
            // Each enumeration has its own cursor.
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        #endregion

        #region IEnumerator<OptionItem> 成员

        public OptionItem Current
        {
            get
            {
                // Current reads the item at the stored cursor, so it is only meaningful after
                // MoveNext has returned true.
                return this[m_currentIndex];
            }
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            
        }

        #endregion

        #region IEnumerator 成员

        public bool MoveNext()
        {
            bool reslut = true;
            // Example: with 2 items, MoveNext moves the cursor from -1 to 0 and then 1, returning
            // true each time, then to 2, where it returns false and calls Reset, so the next
            // MoveNext starts again from item 0.
            m_currentIndex++;
            if (m_currentIndex >= this.Count)
            {
                reslut = false;
                Reset();
            }
            return reslut;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }
        #endregion


        #region IEnumerable 成员

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic GetEnumerator returns the same iterator rather than this instance,
            // so foreach never touches m_currentIndex.
            return GetEnumerator();
        }

        #endregion

        #region IEnumerator 成员

        object IEnumerator.Current
        {
            get { return this[m_currentIndex]; }
        }

        #endregion
}
}
