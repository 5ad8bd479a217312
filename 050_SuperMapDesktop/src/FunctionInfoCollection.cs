/*
 * Implements IList<FunctionInfo> by forwarding each member to a private List<FunctionInfo>. It
 * adds Contains(int), which looks up an entry by function ID instead of by object. Add and Insert
 * do not check IDs, so the list can hold several entries with the same ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用户操作信息列表
    /// </summary>
    internal class FunctionInfoCollection : System.Collections.Generic.IList<FunctionInfo>
    {
        IList<FunctionInfo> m_functionInfos;

        public FunctionInfoCollection()
        {
            this.m_functionInfos = new List<FunctionInfo>();
        }

        #region IList<FunctionInfo> 成员

        public void Add(FunctionInfo item)
        {
            this.m_functionInfos.Add(item);
        }

        public void Clear()
        {
            this.m_functionInfos.Clear();
        }

        /// <summary>
        /// Matches using FunctionInfo.Equals, which FunctionInfo does not override, so this finds
        /// the same instance, not a different object with an equal ID.
        /// </summary>
        public bool Contains(FunctionInfo item)
        {
            return this.m_functionInfos.Contains(item);
        }

        /// <summary>
        /// 查找ID是否已在列表中
        /// </summary>
        /// <param name="functionID"></param>
        /// <returns></returns>
        public int Contains(int functionID)
        {
            // Returns the index of the first entry whose FunctionID matches, or -1 when none does,
            // including on an empty list. The result is an index, not a bool. For example, with
            // IDs [7, 3, 3], asking for 3 gives 1.
            int index = -1;
            for (int i = 0; i < this.m_functionInfos.Count; i++)
            {
                if (this.m_functionInfos[i].FunctionID == functionID)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        public void CopyTo(FunctionInfo[] array, int arrayIndex)
        {
            this.m_functionInfos.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return this.m_functionInfos.Count;
            }
        }

        public bool IsReadOnly
        {
            // Always false, so callers may Add, Insert, Remove and assign through the indexer.
            get
            {
                return false;
            }
        }

        public bool Remove(FunctionInfo item)
        {
            return this.m_functionInfos.Remove(item);
        }

        #endregion

        #region IEnumerable<FunctionInfo> 成员

        /// <summary>
        /// Returns the List's own enumerator, so adding or removing entries while a foreach runs
        /// over the collection throws InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerator<FunctionInfo> GetEnumerator()
        {
            return this.m_functionInfos.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_functionInfos.GetEnumerator();
        }

        #endregion

        #region IList<FunctionInfo> 成员

        public int IndexOf(FunctionInfo item)
        {
            return this.m_functionInfos.IndexOf(item);
        }

        public void Insert(int index, FunctionInfo item)
        {
            this.m_functionInfos.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this.m_functionInfos.RemoveAt(index);
        }

        public FunctionInfo this[int index]
        {
            get
            {
                return this.m_functionInfos[index];
            }
            set
            {
                this.m_functionInfos[index] = value;
            }
        }

        #endregion
    }
}
