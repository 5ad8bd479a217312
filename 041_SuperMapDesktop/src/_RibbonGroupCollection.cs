/*
 * Wraps a Janus RibbonGroupCollection behind IRibbonGroupCollection, forwarding each call and
 * casting between IRibbonGroup and RibbonGroup with as. The groups live in the wrapped collection,
 * not in CollectionBase's inner list, so Count, the indexers and enumeration all read the Janus
 * collection. If the constructor gets null, the field stays null and every forwarding member
 * except ToArray throws.
 */
using System;
using System.Collections;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 选项组集合
    /// </summary>
    internal class _RibbonGroupCollection : CollectionBase, IRibbonGroupCollection
    {
        private RibbonGroupCollection m_ribbonGroups = null;

        /// <summary>
        /// 返回指定位置的 RbbonGroup 组件
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IRibbonGroup this[int index]
        {
            get 
            {
                // An element that does not implement IRibbonGroup comes back as null.
                return m_ribbonGroups[index] as IRibbonGroup;
            }
        }

        /// <summary>
        /// 通过标识返回 RibbonGroup 组件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IRibbonGroup this[string id]
        {
            get 
            {
                return m_ribbonGroups[id] as IRibbonGroup;
            }
        }

        /// <summary>
        /// 返回一共有几个分组
        /// </summary>
        public int Count
        {
            get
            {
                return m_ribbonGroups.Count;
            }
        }

        #region 构造函数
        
        internal _RibbonGroupCollection(RibbonGroupCollection groupCollection)
        {
            // A null argument leaves m_ribbonGroups null.
            if (groupCollection != null)
            {
                m_ribbonGroups = groupCollection;
            }           
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 添加分组
        /// </summary>
        /// <param name="group"></param>
        public void Add(IRibbonGroup group)
        {
           
            // A group that is not a RibbonGroup is passed on as null.
            m_ribbonGroups.Add(group as RibbonGroup);
        }

        /// <summary>
        /// 添加一组分组
        /// </summary>
        /// <param name="groups"></param>
        public void AddRange(IRibbonGroup[] groups)
        {
  
            // Each element is cast with as, so an element that is not a RibbonGroup is passed on as null.
            m_ribbonGroups.AddRange(groups == null ? null : Array.ConvertAll(groups, g => g as RibbonGroup));
        }

        /// <summary>
        /// 清理
        /// </summary>
        public void Clear()
        {
            m_ribbonGroups.Clear();
        }

        /// <summary>
        /// 是否包含某个分组
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool Contains(IRibbonGroup group)
        {
            return m_ribbonGroups.Contains(group as RibbonGroup);
        }

        public bool Contains(string id)
        {
            return m_ribbonGroups.Contains(id) ;
        }

        public int IndexOf(IRibbonGroup group)
        {
            return m_ribbonGroups.IndexOf(group as RibbonGroup);
        }

        public void Insert(int index, IRibbonGroup group)
        {
            m_ribbonGroups.Insert(index, group as RibbonGroup);
        }

        public void Remove(IRibbonGroup group)
        {
            m_ribbonGroups.Remove(group as RibbonGroup);
        }

        public void RemoveAt(int index)
        {
            m_ribbonGroups.RemoveAt(index);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumeration yields the Janus collection's own objects, without the IRibbonGroup
            // cast.
            return m_ribbonGroups.GetEnumerator();
        }

        public IRibbonGroup[] ToArray()
        {
            // Starts as an empty array, so callers get a zero-length result, never null, when
            // there are no groups or an error occurs.
            IRibbonGroup[] groups = new IRibbonGroup[] { };
            try
            {
                if (m_ribbonGroups != null && m_ribbonGroups.Count > 0)
                {
                    groups = new IRibbonGroup[this.m_ribbonGroups.Count];
                    for (int i = 0; i < this.m_ribbonGroups.Count; i++)
                    {
                        // An element that does not implement IRibbonGroup leaves a null entry at
                        // its position.
                        groups[i] = m_ribbonGroups[i] as IRibbonGroup;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return groups;
        }

        #endregion
    }
}
