using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class XMLStatusBarCollection : IEnumerator<XMLStatusBar>, IList<XMLStatusBar>
    {
        private List<XMLStatusBar> m_statusBars;
        /// <summary>
        /// -1 is the position before the first item. Only direct calls to MoveNext and Current
        /// share this index; GetEnumerator returns a separate enumerator.
        /// </summary>
        private int m_currentIndex = -1;

        #region 构造函数

        /// <summary>
        /// 构造方法
        /// </summary>
        public XMLStatusBarCollection()
        {
            this.m_currentIndex = -1;
            this.m_statusBars = new List<XMLStatusBar>();
        }

        #endregion 构造函数

        #region 对XML读取的处理过程

        /// <summary>
        /// 始终返回true
        /// </summary>
        public bool Load()
        {
            return true;
        }

        #endregion 对XML读取的处理过程

        #region 接口 ICollection<XMLStatusBar> 实现

        /// <summary>
        /// 实现 ICollection<XMLStatusBar> 的 Add 方法
        /// </summary>
        public virtual void Add(XMLStatusBar item)
        {
            this.m_statusBars.Add(item);
        }

        /// <summary>
        /// 实现 ICollection<XMLStatusBar> 的 Clear 方法
        /// </summary>
        public void Clear()
        {
            this.m_statusBars.Clear();
        }

        /// <summary>
        /// 实现 ICollection<XMLStatusBar> 的 Contains 方法
        /// </summary>
        public bool Contains(XMLStatusBar item)
        {
            return this.m_statusBars.Contains(item);
        }

        /// <summary>
        /// 实现 ICollection<XMLStatusBar> 的 CopyTo 方法
        /// </summary>
        public void CopyTo(XMLStatusBar[] array, int arrayIndex)
        {
        }

        /// <summary>
        /// 实现 ICollection<XMLStatusBar> 的 Count 方法
        /// </summary>
        public int Count
        {
            get { return this.m_statusBars.Count; }
        }

        /// <summary>
        /// 实现 ICollection<XMLStatusBar> 的 IsReadOnly 属性
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// 实现 ICollection<XMLStatusBar> 的 Remove 方法
        /// </summary>
        public bool Remove(XMLStatusBar item)
        {
            this.m_statusBars.Remove(item);
            return true;
        }

        #endregion 接口 ICollection<XMLStatusBar> 实现

        #region 接口 IEnumerator<XMLStatusBar> 实现

        #region 属性

        /// <summary>
        /// 获取集合中的当前值
        /// </summary>
        public XMLStatusBar Current
        {
            get
            {
                // This is valid only after a MoveNext that returned true. At -1 it throws
                // ArgumentOutOfRangeException.
                return this.m_statusBars[this.m_currentIndex];
            }
        }

        /// <summary>
        /// 实现 IEnumerator<XMLStatusBar> 中的 Dispose 方法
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
                return this.m_statusBars[this.m_currentIndex];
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
            // After the last item, the position resets to -1. Callers that use this instance as an
            // enumerator at the same time interfere with each other.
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
        /// 实现 IEnumerator<XMLStatusBar> 实现 的 GetEnumerator 方法
        /// </summary>
        /// <returns></returns>
        public IEnumerator<XMLStatusBar> GetEnumerator()
        {
            // 返回枚举接口
            this.Reset();
            return this.m_statusBars.GetEnumerator();
        }
        /// <summary>
        /// 实现 IEnumerator<XMLStatusBar> 实现 的 GetEnumerator 方法
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // 返回枚举接口
            this.Reset();
            return this.m_statusBars.GetEnumerator();
        }

        #endregion 方法

        #endregion 接口 IEnumerator<XMLStatusBar> 实现

        #region 接口 IList<XMLStatusBar> 实现

        /// <summary>
        /// 同上
        /// </summary>
        public int IndexOf(XMLStatusBar item)
        {
            return this.m_statusBars.IndexOf(item);
        }

        /// <summary>
        /// 实现 IList<XMLStatusBar> 的 Insert 方法
        /// </summary>
        public void Insert(int index, XMLStatusBar item)
        {
            this.m_statusBars.Insert(index, item);
        }

        /// <summary>
        /// 实现 IList<XMLStatusBar> 的 RemoveAt 方法
        /// </summary>
        public void RemoveAt(int index)
        {
            this.m_statusBars.RemoveAt(index);
        }

        /// <summary>
        /// 实现 IList<XMLStatusBar> 的 索引属性
        /// </summary>
        public XMLStatusBar this[int index]
        {
            get
            {
                return this.m_statusBars[index];
            }
            set
            {
                this.m_statusBars[index] = value;
            }
        }

        #endregion 接口 IList<XMLStatusBar> 实现

        #region 重新定义了对各种方法的调用

        /// <summary>
        /// 通过制定的标签名返回一个权限菜单对象
        /// </summary>
        public XMLStatusBar this[string name]
        {
            get
            {
                XMLStatusBar statusBar = null;
                foreach (XMLStatusBar item in this)
                {
                    // Status bars are looked up by FormClassName, not by Key, ignoring case. The
                    // first match wins.
                    if (String.Compare(item.FormClassName, name, true) == 0)
                    {
                        statusBar = item;
                        break;
                    }
                }
                // This leaves the shared position before the first item.
                this.Reset();
                return statusBar;
            }
            set
            {
            }
        }

        /// <summary>
        /// 通过指定的标签名判断Map标签是否已存在该集合中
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
            // Sorts with the default comparer of XMLStatusBar. If that type has no IComparable,
            // the sort throws InvalidOperationException.
            m_statusBars.Sort();
        }

        #endregion 重新定义了对各种方法的调用
    }
}
