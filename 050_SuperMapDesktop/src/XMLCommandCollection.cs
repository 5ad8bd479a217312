using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// XMLCommand对象的集合
    /// </summary>
    internal class XMLCommandCollection : IEnumerator<XMLCommand>, IList<XMLCommand>
    {
        /// <summary>
        /// XMLCommand对象的集合
        /// </summary>
        private List<XMLCommand> m_commands;
        /// <summary>
        /// 当前索引
        /// </summary>
        private int m_currentIndex = -1;

        #region 构造函数

        /// <summary>
        /// 构造方法
        /// </summary>
        public XMLCommandCollection()
        {
            // -1 is the position before the first item. Only the collection's own IEnumerator
            // members use this index; foreach gets a separate enumerator.
            this.m_currentIndex = -1;
            this.m_commands = new List<XMLCommand>();
        }

        #endregion 构造函数

        #region 接口 ICollection<XMLCommand> 实现

        /// <summary>
        /// 实现 ICollection<XMLCommand> 的 Add 方法
        /// </summary>
        public virtual void Add(XMLCommand item)
        {
            this.m_commands.Add(item);
        }

        /// <summary>
        /// 实现 ICollection<XMLCommand> 的 Clear 方法
        /// </summary>
        public void Clear()
        {
            this.m_commands.Clear();
        }

        /// <summary>
        /// 实现 ICollection<XMLCommand> 的 Contains 方法
        /// </summary>
        public bool Contains(XMLCommand item)
        {
            return this.m_commands.Contains(item);
        }

        /// <summary>
        /// 实现 ICollection<XMLCommand> 的 CopyTo 方法
        /// </summary>
        public void CopyTo(XMLCommand[] array, int arrayIndex)
        {
        }

        /// <summary>
        /// 实现 ICollection<XMLCommand> 的 Count 方法
        /// </summary>
        public int Count
        {
            get { return this.m_commands.Count; }
        }

        /// <summary>
        /// 实现 ICollection<XMLCommand> 的 IsReadOnly 属性
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// 实现 ICollection<XMLCommand> 的 Remove 方法
        /// </summary>
        public bool Remove(XMLCommand item)
        {
            this.m_commands.Remove(item);
            return true;
        }

        #endregion 接口 ICollection<XMLCommand> 实现

        #region 接口 IEnumerator<XMLCommand> 实现

        #region 属性

        /// <summary>
        /// 表示包含在 System.Collections.Generic.List<T>.Enumerator 中的当前元素
        /// </summary>
        public XMLCommand Current
        {
            get
            {
                // This is valid only after a MoveNext that returned true. At -1 it throws
                // ArgumentOutOfRangeException.
                return this.m_commands[this.m_currentIndex];
            }
        }

        /// <summary>
        /// 实现 IEnumerator<XMLCommand> 中的 Dispose 方法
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
                return this.m_commands[this.m_currentIndex];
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
            // After the last item, the position resets to -1, so a later direct enumeration starts
            // from the beginning. Direct callers of MoveNext on the same instance share the position.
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
        /// 实现 IEnumerator<XMLCommand> 实现 的 GetEnumerator 方法
        /// </summary>
        /// <returns></returns>
        public IEnumerator<XMLCommand> GetEnumerator()
        {
            // 返回枚举接口
            this.Reset();
            return this.m_commands.GetEnumerator();
        }

        /// <summary>
        /// 实现 IEnumerator<XMLCommand> 实现 的 GetEnumerator 方法
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // 返回枚举接口
            this.Reset();
            return this.m_commands.GetEnumerator();
        }

        #endregion 方法

        #endregion 接口 IEnumerator<XMLCommand> 实现

        #region 接口 IList<XMLCommand> 实现

        /// <summary>
        /// 同上
        /// </summary>
        public int IndexOf(XMLCommand item)
        {
            return this.m_commands.IndexOf(item);
        }

        /// <summary>
        /// 实现 IList<XMLCommand> 的 Insert 方法
        /// </summary>
        public void Insert(int index, XMLCommand item)
        {
            this.m_commands.Insert(index, item);
        }

        /// <summary>
        /// 实现 IList<XMLCommand> 的 RemoveAt 方法
        /// </summary>
        public void RemoveAt(int index)
        {
            this.m_commands.RemoveAt(index);
        }

        /// <summary>
        /// 实现 IList<XMLCommand> 的 索引属性
        /// </summary>
        public XMLCommand this[int index]
        {
            get
            {
                return this.m_commands[index];
            }
            set
            {
                this.m_commands[index] = value;
            }
        }

        #endregion 接口 IList<XMLCommand> 实现

        #region 重新定义了对各种方法的调用

        /// <summary>
        /// 通过制定的标签名返回一个权限菜单对象
        /// </summary>
        public XMLCommand this[string name]
        {
            get
            {
                XMLCommand command = null;
                // This loops over the inner list, not over this collection, so the shared position
                // is not changed. Keys match case-sensitively here, unlike in the tab lookup. A
                // command with a null Key throws.
                foreach (XMLCommand item in this.m_commands)
                {
                    if (item.Key.Equals(name))
                    {
                        command = item;
                        break;
                    }
                }
                return command;
            }
        }

        /// <summary>
        /// 通过指定的标签名判断Ribbon标签是否已存在该集合中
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
            // Uses the default comparer of XMLCommand. If that type has no IComparable, the sort
            // throws InvalidOperationException.
            this.m_commands.Sort();
        }

        #endregion 重新定义了对各种方法的调用
    }
}
