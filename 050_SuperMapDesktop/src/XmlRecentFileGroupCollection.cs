/*
 * Stores recent-file groups in order in a list and exposes them through IList, by position and by
 * group label. The same object also implements IEnumerator with its own cursor field, which
 * MoveNext, Current and Reset use. GetEnumerator instead resets that cursor and returns the list's
 * enumerator.
 */
using System.Collections;
using System.Collections.Generic;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Each loop over this collection gets its own enumerator, so loops over one instance may be
    /// nested.
    /// </summary>
    internal class XMLRecentFileGroupCollection : IEnumerator<XMLRecentFileGroup>, IList<XMLRecentFileGroup>
    {
        private List<XMLRecentFileGroup> m_commands;
        /// <summary>
        /// Cursor for the IEnumerator members only; -1 means before the first group.
        /// </summary>
        private int m_currentIndex = -1;

        public XMLRecentFileGroupCollection()
        {
            m_currentIndex = -1;
            m_commands = new List<XMLRecentFileGroup>();
        }

        public virtual void Add(XMLRecentFileGroup item)
        {
            m_commands.Add(item);
        }

        public void Clear()
        {
            m_commands.Clear();
        }

        public bool Contains(XMLRecentFileGroup item)
        {
            return m_commands.Contains(item);
        }

        public void CopyTo(XMLRecentFileGroup[] array, int arrayIndex)
        {
        }

        public Int32 Count { get { return m_commands.Count; } }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(XMLRecentFileGroup item)
        {
            m_commands.Remove(item);
            return true;
        }

        public XMLRecentFileGroup Current
        {
            // Read before the first MoveNext, or after a pass has ended, the cursor is -1 and the
            // list indexer throws ArgumentOutOfRangeException.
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
        /// With two groups, three calls return true, true and false. The false call also resets the
        /// cursor, so a further pass starts again at the first group.
        /// </summary>
        public bool MoveNext()
        {
            bool ret = true;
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

        public IEnumerator<XMLRecentFileGroup> GetEnumerator()
        {
            this.Reset();
            // Resetting here also rewinds any direct MoveNext pass on this instance that is under
            // way.
            return m_commands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            this.Reset();
            return m_commands.GetEnumerator();
        }


        public int IndexOf(XMLRecentFileGroup item)
        {
            return m_commands.IndexOf(item);
        }

        public void Insert(int index, XMLRecentFileGroup item)
        {
            m_commands.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_commands.RemoveAt(index);
        }


        public XMLRecentFileGroup this[int index]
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

        /// <summary>
        /// Returns the first group whose Text equals the name under an ordinal, case-sensitive
        /// comparison, or null when none matches; Contains(string) depends on that null.
        /// </summary>
        public XMLRecentFileGroup this[string name]
        {
            get
            {
                XMLRecentFileGroup command = null;
                foreach (XMLRecentFileGroup c in m_commands)
                {
                    if (c.Text.Equals(name))
                    {
                        command = c;
                        break;
                    }
                }

                return command;
            }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        public void Sort()
        {
            // Reorders the groups in place using the default comparer of XMLRecentFileGroup.
            m_commands.Sort();
        }
    }
}
