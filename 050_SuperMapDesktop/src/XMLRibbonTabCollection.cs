using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// XMLRibbonTab的集合
    /// </summary>
    internal class XMLRibbonTabCollection : IEnumerator<XMLRibbonTab>, IList<XMLRibbonTab>
    {
        /// <summary>
        /// XMLRibbonTab对象集合
        /// </summary>
        private List<XMLRibbonTab> m_tabs;
        /// <summary>
        /// 当前索引
        /// </summary>
        private int m_currentIndex = -1;

        #region 构造函数

        /// <summary>
        /// 构造方法
        /// </summary>
        public XMLRibbonTabCollection()
        {
            // The collection is its own enumerator, and -1 means "before the first item". Current
            // read at -1 throws ArgumentOutOfRangeException.
            this.m_currentIndex = -1;
            this.m_tabs = new List<XMLRibbonTab>();
        }

        #endregion 构造函数

        #region 接口 ICollection<XMLRibbonTab> 实现

        /// <summary>
        /// 实现 ICollection<XMLRibbonTab> 的 Add 方法
        /// </summary>
        public virtual void Add(XMLRibbonTab item)
        {
            this.m_tabs.Add(item);
        }

        /// <summary>
        /// 实现 ICollection<XMLRibbonTab> 的 Clear 方法
        /// </summary>
        public void Clear()
        {
            this.m_tabs.Clear();
        }

        /// <summary>
        /// 实现 ICollection<XMLRibbonTab> 的 Contains 方法
        /// </summary>
        public bool Contains(XMLRibbonTab item)
        {
            return this.m_tabs.Contains(item);
        }

        /// <summary>
        /// 实现 ICollection<XMLRibbonTab> 的 CopyTo 方法
        /// </summary>
        public void CopyTo(XMLRibbonTab[] array, int arrayIndex)
        {
        }

        /// <summary>
        /// 实现 ICollection<XMLRibbonTab> 的 Count 方法
        /// </summary>
        public int Count
        {
            get { return this.m_tabs.Count; }
        }

        /// <summary>
        /// 实现 ICollection<XMLRibbonTab> 的 IsReadOnly 属性
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// 实现 ICollection<XMLRibbonTab> 的 Remove 方法
        /// </summary>
        public bool Remove(XMLRibbonTab item)
        {
            this.m_tabs.Remove(item);
            return true;
        }

        #endregion 接口 ICollection<XMLRibbonTab> 实现

        #region 接口 IEnumerator<XMLRibbonTab> 实现

        #region 属性

        /// <summary>
        ///  获取集合中的当前值
        /// </summary>
        public XMLRibbonTab Current
        {
            get
            {
                // This is valid only between a MoveNext that returned true and the next Reset. The
                // position is shared by every caller that drives this instance as an enumerator.
                return this.m_tabs[this.m_currentIndex];
            }
        }

        /// <summary>
        /// 实现 IEnumerator<XMLRibbonTab> 中的 Dispose 方法
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// 获取集合中的当前值
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.m_tabs[this.m_currentIndex];
            }
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// 将枚举数推进到集合的下一个元素
        /// </summary>
        public bool MoveNext()
        {
            bool bNext = true;
            // When the end is passed, the position goes back to -1, so the next pass starts
            // over. Callers that drive this instance directly share this position and will disturb
            // each other.
            this.m_currentIndex++;
            if (this.m_currentIndex >= this.Count)
            {
                bNext = false;
                this.Reset();
            }
            return bNext;
        }

        /// <summary>
        /// 将枚举数设置为其初始位置，该位置位于集合中第一个元素之前
        /// </summary>
        public void Reset()
        {
            this.m_currentIndex = -1;
        }

        /// <summary>
        /// 实现 IEnumerator<XMLRibbonTab> 实现 的 GetEnumerator 方法
        /// </summary>
        /// <returns></returns>
        public IEnumerator<XMLRibbonTab> GetEnumerator()
        {
            // 返回枚举接口
            return this.m_tabs.GetEnumerator();
        }
        /// <summary>
        /// 实现 IEnumerator<XMLRibbonTab> 实现 的 GetEnumerator 方法
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // 返回枚举接口
            return this.m_tabs.GetEnumerator();
        }
        #endregion 方法

        #endregion 接口 IEnumerator<XMLRibbonTab> 实现

        #region 接口 IList<XMLRibbon> 实现

        /// <summary>
        /// 同上
        /// </summary>
        public int IndexOf(XMLRibbonTab item)
        {
            return this.m_tabs.IndexOf(item);
        }

        /// <summary>
        /// 实现 IList<XMLRibbon> 的 Insert 方法
        /// </summary>
        public void Insert(int index, XMLRibbonTab item)
        {
            this.m_tabs.Insert(index, item);
        }

        /// <summary>
        /// 实现 IList<XMLRibbon> 的 RemoveAt 方法
        /// </summary>
        public void RemoveAt(int index)
        {
            this.m_tabs.RemoveAt(index);
        }

        /// <summary>
        /// 实现 IList<XMLRibbon> 的 索引属性
        /// </summary>
        public XMLRibbonTab this[int index]
        {
            get
            {
                return this.m_tabs[index];
            }
            set
            {
                this.m_tabs[index] = value;
            }
        }

        #endregion 接口 IList<XMLRibbon> 实现

        #region 重新定义了对各种方法的调用

        /// <summary>
        /// 通过制定的标签名返回一个权限菜单对象
        /// </summary>
        public XMLRibbonTab this[string name]
        {
            get
            {
                XMLRibbonTab ribbon = null;
                // Keys match ignoring case, so "Home" and "HOME" find the same tab. Only the first
                // match is returned.
                foreach (XMLRibbonTab item in this)
                {
                    if (String.Compare(item.Key, name, true) == 0)
                    {
                        ribbon = item;
                        break;
                    }
                }
                // Resetting here leaves the shared position before the first item.
                this.Reset();
                return ribbon;
            }
            set
            {
            }
        }

        /// <summary>
        /// 通过指定的标签名判断ribbon标签是否已存在该集合中
        /// </summary>
        public bool Contains(string name)
        {
            return this[name] != null;
        }

        /// <summary>
        /// 排序
        /// </summary>
        public void Sort()
        {
            // List.Sort uses the default comparer of XMLRibbonTab, which must implement
            // IComparable or an InvalidOperationException is thrown. The items inside each tab are
            // sorted only after the tabs themselves.
            m_tabs.Sort();
            foreach (XMLRibbonTab item in this)
            {
                item.Items.Sort();
            }
        }

        #endregion 重新定义了对各种方法的调用
    }
}
