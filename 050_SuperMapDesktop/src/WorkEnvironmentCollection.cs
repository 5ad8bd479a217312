/*
 * Holds the application's work environments in a list and exposes it as an IList, adding
 * case-insensitive lookup by name. All list operations pass straight through to the inner List
 * without checks for null or duplicate entries. Name lookup walks the list in order and returns
 * the first match, so a later environment whose name matches an earlier one is never found by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The collection also implements IEnumerator with one shared cursor; only direct calls to
    /// MoveNext, Reset and Current use it, while GetEnumerator returns an independent enumerator.
    /// </summary>
    public class WorkEnvironmentCollection : IEnumerator<WorkEnvironment>, IList<WorkEnvironment>
    {
        private List<WorkEnvironment> m_workEnvironments;
        private WorkEnvironmentManager m_manager;
        /// <summary>
        /// A value of -1 means the cursor sits before the first element. MoveNext advances it, and
        /// Reset or running past the end returns it to -1.
        /// </summary>
        private int m_currentIndex = -1;

        internal WorkEnvironmentCollection(WorkEnvironmentManager manager)
        {
            m_manager = manager;
            m_workEnvironments = new List<WorkEnvironment>();
            m_currentIndex = -1;
        }

        #region IList<WorkEnvironment> 成员

        /// <summary>
        /// Add does not check for duplicates or null, so the same environment can be listed twice.
        /// </summary>
        public void Add(WorkEnvironment item)
        {
            m_workEnvironments.Add(item);
        }

        public void Clear()
        {
            m_workEnvironments.Clear();
        }

        public bool Contains(WorkEnvironment item)
        {
            return m_workEnvironments.Contains(item);
        }

        public void CopyTo(WorkEnvironment[] array, int arrayIndex)
        {
        }

        public int Count
        {
            get { return m_workEnvironments.Count; }
        }

        public bool IsReadOnly
        {
            // Always false, so callers may add, insert and remove freely.
            get { return false; }
        }

        public bool Remove(WorkEnvironment item)
        {
            return m_workEnvironments.Remove(item);
        }

        #endregion

        #region IEnumerator<WorkEnvironment> 成员

        public WorkEnvironment Current
        {
            get
            {
                // Current is valid only after MoveNext has returned true. At index -1 the List
                // indexer throws ArgumentOutOfRangeException.
                return m_workEnvironments[m_currentIndex];
            }
        }

        /// <summary>
        /// Dispose does nothing, so the cursor keeps its position; call Reset to rewind it.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator 成员

        object System.Collections.IEnumerator.Current
        {
            get { return m_workEnvironments[m_currentIndex]; }
        }

        /// <summary>
        /// With two items, successive calls return true at index 0, true at index 1, and then false
        /// while resetting the index to -1. The next call therefore starts over at the first item
        /// without an explicit Reset.
        /// </summary>
        public bool MoveNext()
        {
            bool result = true;
            m_currentIndex++;
            // This also covers an empty list: the first MoveNext moves the index to 0, which is
            // not less than a Count of 0, so it returns false at once.
            if (m_currentIndex >= this.Count)
            {
                result = false;
                this.Reset();
            }

            return result;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable<WorkEnvironment> 成员

        public IEnumerator<WorkEnvironment> GetEnumerator()
        {
            // Returns an independent enumerator, so nested or concurrent enumerations do not interfere.
            return m_workEnvironments.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_workEnvironments.GetEnumerator();
        }

        #endregion

        #region IList<WorkEnvironment> 成员


        public int IndexOf(WorkEnvironment item)
        {
            return m_workEnvironments.IndexOf(item);
        }

        /// <summary>
        /// The index must be between 0 and Count inclusive; otherwise List.Insert throws.
        /// </summary>
        public void Insert(int index, WorkEnvironment item)
        {
            m_workEnvironments.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_workEnvironments.RemoveAt(index);
        }

        public WorkEnvironment this[int index]
        {
            get
            {
                return m_workEnvironments[index];
            }
            set
            {
                // The setter replaces the entry in place and does not check that the new
                // environment's name is unique.
                m_workEnvironments[index] = value;
            }
        }

        #endregion
        
        #region 按名称访问


        /// <summary>
        /// Matching is case-insensitive, as in FindEnvironment.
        /// </summary>
        public bool Contains(string name)
        {
            return FindEnvironment(name) != null;
        }

        public WorkEnvironment this[string name]
        {
            get
            {
                return FindEnvironment(name);
            }
        }

        #endregion

        internal WorkEnvironment FindEnvironment(string name)
        {
            WorkEnvironment environment = null;
            foreach (WorkEnvironment env in m_workEnvironments)
            {
                // string.Compare with ignoreCase true uses the current culture, so "Map" matches
                // "MAP". The loop stops at the first hit, and null is returned when nothing
                // matches.
                if (string.Compare(env.Name, name, true) == 0)
                {
                    environment = env;
                    break;
                }
            }
            return environment;
        }

        /// <summary>
        /// Returns a snapshot array; later changes to the collection do not show in it.
        /// </summary>
        internal WorkEnvironment[] ToArray()
        {
            return m_workEnvironments.ToArray();
        }
    }
}
