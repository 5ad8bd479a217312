using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示画廊项的集合。
    /// </summary>
    internal class XMLRibbonGalleryItemCollection : IEnumerator<XMLRibbonGalleryItem>, IList<XMLRibbonGalleryItem>
    {
        private System.Collections.Generic.List<XMLRibbonGalleryItem> m_commands;
        
        /// <summary>
        /// The collection is its own enumerator, so -1 means before the first item and two loops
        /// over it at once share this position.
        /// </summary>
        private int m_currentIndex = -1;
        /// <summary>
        /// 创建RibbonGalleryItemCollection
        /// </summary>
        public XMLRibbonGalleryItemCollection()
        {
            m_currentIndex = -1;
            m_commands = new List<XMLRibbonGalleryItem>();
        }

        /// <summary>
        ///  实现IList接口，增加一个元素范围
        /// </summary>
        /// <param name="items">添加一个范围的元素</param>
        public void AddRange(XMLRibbonGalleryItem[] items)
        {
            m_commands.AddRange(items);
        }

        /// <summary>
        /// 实现IList接口，增加一个元素
        /// </summary>
        /// <param name="item">要添加的元素</param>
        public virtual void Add(XMLRibbonGalleryItem item)
        {
            m_commands.Add(item);
        }

        /// <summary>
        /// 实现IList接口，移除所有元素
        /// </summary>
        public void Clear()
        {
            m_commands.Clear();
        }

        /// <summary>
        /// 实现IList接口，判断是否包含某元素
        /// </summary>
        /// <param name="item">要判断的对象</param>
        /// <returns>布尔型，是否包含该元素</returns>
        public bool Contains(XMLRibbonGalleryItem item)
        {
            return m_commands.Contains(item);
        }

        /// <summary>
        /// 实现IList接口，将集合的元素复制到指定的数组中
        /// </summary>
        /// <param name="array">要复制的集合</param>
        /// <param name="arrayIndex">要复制的目的地</param>
        public void CopyTo(XMLRibbonGalleryItem[] array, int arrayIndex)
        {
        }

        /// <summary>
        /// 实现IList接口，得到元素总数
        /// </summary>
        public int Count
        {
            get { return m_commands.Count; }
        }

        /// <summary>
        /// 实现IList接口，设置该列表是否为只读
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// 实现IList接口，移除一个元素
        /// </summary>
        /// <param name="item">要移除的对象</param>
        /// <returns>布尔型，移除是否成功</returns>
        public bool Remove(XMLRibbonGalleryItem item)
        {
            m_commands.Remove(item);
            // Always reports true, even when the item was not in the list.
            return true;
        }

        #region Implementation of Interface IEnumerator<RibbonGalleryItem>

        /// <summary>
        /// <para type="summary_inh">
        /// 获取列表中当前位置的 RibbonGalleryItem 
        /// </para>
        /// </summary>
        public XMLRibbonGalleryItem Current
        {
            // Reading Current before MoveNext, or after enumeration ends, uses index -1 and
            // throws.
            get { return m_commands[m_currentIndex]; }
        }

        #endregion

        #region Implementation of Interface IDisposable

        public void Dispose()
        {
        }

        #endregion

        #region Implementation of Interface IEnumerator

        /// <summary>
        /// <para type="summary_inh">
        /// 获取列表中当前位置的 RibbonGalleryItem 
        /// </para>
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get { return m_commands[m_currentIndex]; }
        }

        /// <summary>
        /// <para type="summary_inh">
        /// 将枚举数推进到集合的下一个元素。
        /// </para>
        /// </summary>
        public bool MoveNext()
        {
            bool returnValue = true;
            m_currentIndex++;
            if (m_currentIndex >= Count)
            {
                returnValue = false;
                // Reaching the end resets the position, so the same collection can be enumerated
                // again.
                Reset();
            }
            return returnValue;
        }

        /// <summary>
        /// <para type="summary_inh">
        /// 将枚举数设置为它的初始位置，该位置位于集合中第一个元素之前。
        /// </para>
        /// </summary>
        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region Implementation of  Interface IEnumerable<RibbonGalleryItem>

        /// <summary>
        /// <para type="summary_inh">
        /// 返回一个循环访问集合的枚举数。
        /// </para>
        /// </summary>
        public System.Collections.Generic.IEnumerator<XMLRibbonGalleryItem> GetEnumerator()
        {
            // Each loop gets its own enumerator over the list, so loops do not share a position.
            Reset();
            return m_commands.GetEnumerator();
        }

        #endregion

        #region Implementation of Interface IEnumerable
        /// <summary>
        ///  实现IEnumerable.GetEnumerator()接口
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            Reset();
            return m_commands.GetEnumerator();
        }
        #endregion

        #region Implementation of IList<RibbonGalleryItem>
        /// <summary>
        /// 实现IList接口，查找某元素的位置
        /// </summary>
        /// <param name="item">要查找的元素</param>
        /// <returns>int型，该元素的位置</returns>
        public int IndexOf(XMLRibbonGalleryItem item)
        {
            return m_commands.IndexOf(item);
        }

        /// <summary>
        /// 实现IList接口，在该列表中指定的位置插入项
        /// </summary>
        /// <param name="index">要插入项的位置</param>
        /// <param name="item">要插入的对象</param>
        public void Insert(int index, XMLRibbonGalleryItem item)
        {
            m_commands.Insert(index, item);
        }

        /// <summary>
        /// 实现IList接口，移除指定索引处的元素
        /// </summary>
        /// <param name="index">要移除的索引位置</param>
        public void RemoveAt(int index)
        {
            m_commands.RemoveAt(index);
        }

        /// <summary>
        /// 实现IList接口，得到或设置指定索引位置处的元素
        /// </summary>
        /// <param name="index">元素索引位置</param>
        /// <returns>元素</returns>
        public XMLRibbonGalleryItem this[int index]
        {
            get { return m_commands[index]; }
            set { m_commands[index] = value; }
        }
        #endregion

        #region IList<T> Members

        /// <summary>
        /// 根据指定的名称获取画廊项组中的项，如果该名称所对应的项不存在则返回 Null。
        /// </summary>
        /// <param name="name">画廊项名称</param>
        /// <returns>返回相关的RibbonGalleryItem对象</returns>
        public XMLRibbonGalleryItem this[string name]
        {
            get
            {
                XMLRibbonGalleryItem result = null;
                foreach (XMLRibbonGalleryItem ribbonItem in m_commands)
                {
                    // Lookup by Key takes the first match; an item with a null Key does not match.
                    if (object.Equals(ribbonItem.Key, name))
                    {
                        result = ribbonItem;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 指定的画廊项是否属于该集合中的成员。
        /// </summary>
        /// <param name="name">画廊项名称</param>
        /// <returns>是返回 True,否则返回 False</returns>
        public bool Contains(string name)
        {
            return this[name] != null;
        }

        #endregion

        /// <summary>
        /// 对集合进行排序
        /// </summary>
        public void Sort()
        {
            // Uses the items' default comparer, so the item type must be comparable or this
            // throws.
            this.m_commands.Sort();
        }
    }
}
