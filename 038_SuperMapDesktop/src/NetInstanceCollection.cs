/*
 * Keeps the network instances of a layer in a list and exposes them through IList. Most members
 * pass straight to the inner List. A second indexer finds an instance by name.
 */
using System;
using System.Collections.Generic;
namespace SuperMap.Desktop
{
    class NetInstanceCollection : IList<NetInstance>
    {
        #region NetInstanceCollection 字段
        NetLayer m_owner;
        List<NetInstance> m_netInstances;
        #endregion
        public NetInstanceCollection(NetLayer owner)
        {
            m_owner = owner;
            m_netInstances = new List<NetInstance>();
        }

        #region NetInstanceCollection 成员
        #region IList<NetInstance> 成员

        /// <summary>
        /// Index-based and collection members forward to the inner list and keep its exceptions for
        /// bad indexes.
        /// </summary>
        public int IndexOf(NetInstance item)
        {
            return m_netInstances.IndexOf(item);
        }

        public void Insert(int index, NetInstance item)
        {
            m_netInstances.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_netInstances.RemoveAt(index);
        }

        public NetInstance this[int index]
        {
            get
            {
                return m_netInstances[index];
            }
            set
            {
            }
        }

        #endregion

        #region ICollection<NetInstance> 成员

        public void Add(NetInstance item)
        {
            m_netInstances.Add(item);
        }

        public void Clear()
        {
            m_netInstances.Clear();
        }

        public bool Contains(NetInstance item)
        {
            return m_netInstances.Contains(item);
        }

        /// <summary>
        /// Copying is silently skipped, without throwing, when the array is null, the start index
        /// is negative or the array has too little room.
        /// </summary>
        public void CopyTo(NetInstance[] array, int arrayIndex)
        {
            if (array != null && arrayIndex >= 0 && arrayIndex + m_netInstances.Count <= array.Length)
            {
                m_netInstances.CopyTo(array, arrayIndex);
            }
        }

        public int Count
        {
            get
            {
                return m_netInstances.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when the instance is not in the collection.
        /// </summary>
        public bool Remove(NetInstance item)
        {
            bool isSuccess = false;

            isSuccess = m_netInstances.Remove(item);

            return isSuccess;
        }

        #endregion

        #region IEnumerable<NetInstance> 成员

        public IEnumerator<NetInstance> GetEnumerator()
        {
            return m_netInstances.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_netInstances.GetEnumerator();
        }

        #endregion


        /// <summary>
        /// 临时索引，用于通过索引器访问NetInstance实例时使用，
        /// 主要目的是为了在添加临时索引时避免引起下标超出范围的异常，对于索引访问可能存在的隐患进行了屏蔽
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public NetInstance this[string name]
        {
            get
            {
                return FindNetInstance(name);
            }
        }
        #endregion
        #region 临时索引方法

        /// <summary>
        /// Linear search by exact, case-sensitive name. Returns the first match, or null when none
        /// matches, so name lookups never throw for a missing name.
        /// </summary>
        public NetInstance FindNetInstance(string name)
        {
            NetInstance instance = null;
            foreach (NetInstance netInstance in m_netInstances)
            {
                if (netInstance.Name.Equals(name))
                {
                    instance = netInstance;
                    break;
                }
            }

            return instance;
        }
        #endregion
    }
}
