/*
 * Holds the network instances of one NetLayer3D in a list and exposes them through IList, with an
 * extra lookup by name. Add, Remove, IndexOf, Insert, the enumerators and the integer indexer pass
 * straight through to the internal list, so order and duplicates follow List semantics. The name
 * lookup scans in insertion order and returns the first instance whose Name matches, or null.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>类，3D网络实例的集合。</para>
    /// </summary>
    internal class NetInstance3DCollection:IList<NetInstance3D>
    {
        /// <summary>
        /// <para>3D图层网络对象。</para>
        /// </summary>
        private NetLayer3D m_owner;

        /// <summary>
        /// <para>集合。</para>
        /// </summary>
        private List<NetInstance3D> m_netInstances;

        /// <summary>
        /// <para>初始化 SuperMap.Desktop.NetInstance3DCollection 的新实例</para>
        /// </summary>
        public NetInstance3DCollection(NetLayer3D owner)
        {
            // The owner is stored but not read by any member of this class.
            this.m_owner = owner;
            this.m_netInstances = new List<NetInstance3D>();
        }
        #region 接口实现

        /// <summary>
        /// 向集合中添加
        /// </summary>
        public void Add(NetInstance3D item)
        {
            // Neither duplicates nor name clashes are checked. When two instances share a name,
            // only the earlier one can be reached through the name lookup.
            this.m_netInstances.Add(item);
        }

        /// <summary>
        /// 清除所有
        /// </summary>
        public void Clear()
        {
            this.m_netInstances.Clear();
        }

        /// <summary>
        /// 是否包含
        /// </summary>
        public bool Contains(NetInstance3D item)
        {
            return this.m_netInstances.Contains(item);
        }

        public void CopyTo(NetInstance3D[] array, int arrayIndex)
        {

        }

        /// <summary>
        /// <para>获取节点数量。</para>
        /// </summary>
        public int Count
        {
            get { return this.m_netInstances.Count; }
        }

        /// <summary>
        /// <para>返回是否只读。</para>
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// 移除指定对象
        /// </summary>
        public bool Remove(NetInstance3D item)
        {
            // Removes only the first occurrence of the item and returns false when it is absent.
            return this.m_netInstances.Remove(item);
        }

        /// <summary>
        /// 枚举
        /// </summary>
        public IEnumerator<NetInstance3D> GetEnumerator()
        {
            return this.m_netInstances.GetEnumerator();
        }

        /// <summary>
        /// 枚举
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_netInstances.GetEnumerator();
        }

        /// <summary>
        /// 索引
        /// </summary>
        public int IndexOf(NetInstance3D item)
        {
            return this.m_netInstances.IndexOf(item);
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void Insert(int index, NetInstance3D item)
        {
            this.m_netInstances.Insert(index, item);
        }

        /// <summary>
        /// 移除指定
        /// </summary>
        public void RemoveAt(int index)
        {
            this.m_netInstances.RemoveAt(index);
        }

        /// <summary>
        /// 获取
        /// </summary>
        public NetInstance3D this[int index]
        {
            get
            {
                return this.m_netInstances[index];
            }
            set
            { }
        }

        /// <summary>
        /// 获取
        /// </summary>
        public NetInstance3D this[string name]
        {
            get
            {
                // A missing name yields null rather than an exception, while the integer indexer
                // throws for an index outside the list.
                return this.FindNetInstance(name);
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// <para>根据名称查找网络实例。</para>
        /// </summary>
        /// <param name="name">名称</param>
        public NetInstance3D FindNetInstance(string name)
        {
            NetInstance3D netInatance = null;

            // Linear scan with ordinal, case-sensitive string Equals. Each stored instance needs a
            // non-null Name for the comparison to run.
            foreach (NetInstance3D netInstance in this.m_netInstances)
            {
                if (netInstance.Name.Equals(name))
                {
                    netInatance = netInstance;
                    break;
                }
            }
            return netInatance;
        }
        #endregion 公共方法
    }
}
