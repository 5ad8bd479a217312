/*
 * Holds context menu commands in an inner list and exposes them both as an IList and as its own
 * IEnumerator with one shared position. MoveNext and Current walk that shared position.
 * GetEnumerator resets it and hands back the inner list's own enumerator. Commands can also be
 * found by Key through a string indexer, which Contains(string) relies on. Sort orders the inner
 * list with the element type's default comparison.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单命令集合类，继承了IEnumerator。
    /// </summary>
    internal class XMLContextMenuCommandCollection : IEnumerator<XMLContextMenuCommand>, IList<XMLContextMenuCommand>
    {
        /// <summary>
        /// Backing list that every member reads and writes; it is created in the constructor and
        /// never reassigned afterwards.
        /// </summary>
        private List<XMLContextMenuCommand> m_commands;
        /// <summary>
        /// Shared position used by MoveNext, Current and Reset; -1 means before the first command,
        /// so Current must not be read until MoveNext has returned true.
        /// </summary>
        private int m_currentIndex = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        public XMLContextMenuCommandCollection()
        {
            m_currentIndex = -1;
            m_commands = new List<XMLContextMenuCommand>();
        }

        #region ICollection<Command> Members
        /// <summary>
        /// 在集合末尾添加一个XMLContextMenuCommand
        /// </summary>
        /// <param name="item">XMLContextMenuCommand</param>
        public virtual void Add(XMLContextMenuCommand item)
        {
            m_commands.Add(item);
        }
        /// <summary>
        /// 清除集合
        /// </summary>
        public void Clear()
        {
            m_commands.Clear();
        }
        /// <summary>
        /// 在集合中查找是否包含一个XMLContextMenuCommand
        /// </summary>
        /// <param name="item">XMLContextMenuCommand</param>
        /// <returns>布尔值</returns>
        public bool Contains(XMLContextMenuCommand item)
        {
            return m_commands.Contains(item);
        }

        public void CopyTo(XMLContextMenuCommand[] array, int arrayIndex)
        {
        }

        /// <summary>
        /// 获取集合的个数
        /// </summary>
        public int Count
        {
            get { return m_commands.Count; }
        }

        /// <summary>
        /// 返回是否是只读属性
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// 移除集合中的一个XMLContextMenuCommand
        /// </summary>
        /// <param name="item">XMLContextMenuCommand</param>
        /// <returns>布尔值</returns>
        public bool Remove(XMLContextMenuCommand item)
        {
            m_commands.Remove(item); 
            return true;
            
        }

        #endregion

        #region IEnumerator<Command> Members

        /// <summary>
        /// 获取集合中当前pos下的XMLContextMenuCommand
        /// </summary>
        public XMLContextMenuCommand Current
        {
            // Indexes the inner list at the shared position, so reading it before the first
            // MoveNext, or after MoveNext has returned false, hits index -1 and throws
            // ArgumentOutOfRangeException.
            get { return m_commands[m_currentIndex]; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator Members

        object System.Collections.IEnumerator.Current
        {
            get { return m_commands[m_currentIndex]; }
        }

        /// <summary>
        /// 移动当前的pos，并返回是否移动成功（小于集合中XMLContextMenuCommand的个数）
        /// </summary>
        /// <returns>布尔值</returns>
        public bool MoveNext()
        {
            bool moved = true;
            // Advances first and checks afterwards. With two commands the position goes from -1 to
            // 0 (true), then 0 to 1 (true), then 1 to 2, which is past the end, so it returns
            // false.
            m_currentIndex++;
            if (m_currentIndex >= this.Count)
            {
                moved = false;
                // Putting the position back at -1 once the end is passed lets the next MoveNext
                // start again at the first command without an explicit Reset call.
                Reset();
            }
            return moved;
        }

        /// <summary>
        /// 重置当前的pos为-1
        /// </summary>
        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable<Command> Members

        /// <summary>
        /// 集合的迭代操作
        /// </summary>
        /// <returns>IEnumerator&lt;XMLContextMenuCommand&gt;</returns>
        public IEnumerator<XMLContextMenuCommand> GetEnumerator()
        {
            // Hands out a separate enumerator over the inner list, so nested or overlapping loops
            // do not share a position.
            this.Reset();
            // The list's own enumerator throws InvalidOperationException if commands are added or
            // removed while a loop is running over it.
            return m_commands.GetEnumerator();
        }

        #endregion


        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            this.Reset();
            return m_commands.GetEnumerator();
        }
        #endregion

        #region IList<XMLContextMenuCommand> 成员

        /// <param name="item">XMLContextMenuCommand</param>
        /// <returns>Int</returns>
        public int IndexOf(XMLContextMenuCommand item)
        {
            return m_commands.IndexOf(item);
        }

        /// <param name="index">集合index</param>
        /// <param name="item">集合中的XMLContextMenuCommand</param>
        public void Insert(int index, XMLContextMenuCommand item)
        {
            m_commands.Insert(index, item);
        }

        /// <summary>
        /// 移除XMLContextMenuCommand，根据指定的位置
        /// </summary>
        /// <param name="index">指定移除的位置</param>
        public void RemoveAt(int index)
        {
            m_commands.RemoveAt(index);
        }

        /// <summary>
        /// 按索引获取器集合中的命令
        /// </summary>
        /// <param name="index">位置</param>
        /// <returns>XMLContextMenuCommand</returns>
        public XMLContextMenuCommand this[int index]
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

        #endregion

        /// <summary>
        /// 按名称获取器集合中的命令
        /// </summary>
        public XMLContextMenuCommand this[string name]
        {
            get
            {
                XMLContextMenuCommand item = null;
                // Linear scan in list order: the first command whose Key equals name is returned,
                // and null comes back when none matches.
                foreach (XMLContextMenuCommand command in m_commands)
                {
                    if (command.Key.Equals(name))
                    {
                        item = command;
                        break;
                    }
                }
                return item;
            }
        }
        /// <summary>
        /// 是否包含命令
        /// </summary>
        /// <param name="name">命令名称</param>
        /// <returns>布尔值</returns>
        public bool Contains(string name)
        {
            // True when the name indexer finds a match; an absent name costs a full scan of the
            // list.
            return (this[name] != null);
        }
        /// <summary>
        /// 排序
        /// </summary>
        public void Sort()
        {
            // Uses List.Sort with the default comparer for XMLContextMenuCommand; List.Sort is not
            // stable, so commands that compare equal may change places.
            m_commands.Sort();
        }
    }
}
