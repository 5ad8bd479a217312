using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>Title: 菜单的命令列表</para>
    /// <para>Description: 1.菜单XML文件中都存在命令</para>
    /// <para>2.需求是把菜单上的命令对列表化</para>
    /// </summary>
    internal class XMLRibbonCommandCollection: IList<XMLRibbonCommand>, IEnumerator<XMLRibbonCommand>
    {
        //存储命令的列表
        private List<XMLRibbonCommand> m_commands;
        //当前索引
        private int m_currentIndex = -1;

        //默认构造函数
        public XMLRibbonCommandCollection()
        {
            m_currentIndex = -1;
            m_commands = new List<XMLRibbonCommand>();
        }

        /// <summary>
        /// 把菜单插入命令列表
        /// </summary>
        /// <param name="item">菜单</param>
        public virtual void Add(XMLRibbonCommand item)
        {            
            m_commands.Add(item);
        }

        /// <summary>
        /// 清空命令数组
        /// </summary>
        public void Clear()
        {          
            m_commands.Clear();
        }

        public bool Contains(XMLRibbonCommand item)
        {
            return m_commands.Contains(item);
        }

        /// <summary>
        /// 从索引处开始复制到数组中，当前不复制任何命令
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(XMLRibbonCommand[] array, int arrayIndex)
        {
        }

        /// <summary>
        /// 命令列表中命令数
        /// </summary>
        public int Count
        {
            get
            {
                return m_commands.Count;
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
        /// 从命令列表中移除命令
        /// </summary>
        /// <param name="item"></param>
        /// <returns>总是为true</returns>
        public bool Remove(XMLRibbonCommand item)
        {
            // Reports true even when the item was not present.
            m_commands.Remove(item);
            return true;
        }

        /// <summary>
        /// 当前命令
        /// </summary>
        public XMLRibbonCommand Current
        {
            get 
            {
                // Reading Current before MoveNext, or after the end has reset the index to -1,
                // throws ArgumentOutOfRangeException.
                return m_commands[m_currentIndex];
            }
        }
        public void Dispose()
        {          
        }

        object IEnumerator.Current
        {
            get 
            {
                return m_commands[m_currentIndex];
            }
        }

        /// <summary>
        /// 是否移动到下一个
        /// </summary>
        /// <returns>移动成功为true；移动不成功则重置命令列表为false</returns>
        public bool MoveNext()
        {
            // On reaching the end the index is reset, so a second foreach works without calling
            // Reset first.
            bool bResult = true;
            m_currentIndex++;
            if (m_currentIndex >= this.Count)
            {
                bResult = false;
                this.Reset();
            }
            return bResult;
        }

        /// <summary>
        /// 重置命令列表
        /// </summary>
        public void Reset()
        {
            m_currentIndex = -1;
        }

        /// <summary>
        /// 获取命令列表
        /// </summary>
        /// <returns>命令列表</returns>
        public IEnumerator<XMLRibbonCommand> GetEnumerator()
        {
            // Each call returns its own enumerator, so nested or concurrent foreach loops over the
            // same instance do not interfere with each other.
            Reset();
            return EnumerateCommands();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            Reset();
            return EnumerateCommands();
        }

        private IEnumerator<XMLRibbonCommand> EnumerateCommands()
        {
            for (int i = 0; i < m_commands.Count; i++)
            {
                yield return m_commands[i];
            }
        }

        /// <summary>
        /// 命令在命令列表中的索引
        /// </summary>
        /// <param name="item">命令</param>
        /// <returns>索引</returns>
        public int IndexOf(XMLRibbonCommand item)
        {
            return m_commands.IndexOf(item);
        }

        /// <summary>
        /// 把命令插入到索引的位置
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="item">命令</param>
        public void Insert(int index, XMLRibbonCommand item)
        {
            m_commands.Insert(index, item);
        }

        /// <summary>
        /// 移出索引处的命令
        /// </summary>
        /// <param name="index">索引</param>
        public void RemoveAt(int index)
        {
            m_commands.RemoveAt(index);
        }

        /// <summary>
        /// 根据索引查找命令
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>命令</returns>
        public XMLRibbonCommand this[int index]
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

        /// <summary>
        /// 根据命令的名称查找
        /// </summary>
        /// <param name="name">命令的名称</param>
        /// <returns>命令</returns>
        public XMLRibbonCommand this[string name]
        {
            get 
            {
                // A linear search for the first command whose Key equals the name, case-sensitive;
                // it returns null when there is no match. A command with a null Key throws.
                XMLRibbonCommand result = null ;
                foreach (XMLRibbonCommand xmlRibbonCommand in m_commands)
                {
                    if (xmlRibbonCommand.Key.Equals(name))
                    {
                        result = xmlRibbonCommand;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 菜单is存在于列表中
        /// </summary>
        /// <param name="name">菜单的名称</param>
        /// <returns>true:存在；false:不存在</returns>
        public bool Contains(string name)
        {
            return this[name] != null;
        }

        /// <summary>
        /// <para>Title: 排序</para>
        /// <para>Description: 对命令列表排序</para>
        /// </summary>
        public void Sort()
        {
            // Uses the default comparer, so XMLRibbonCommand must implement IComparable or this
            // throws InvalidOperationException.
            m_commands.Sort();
        }
    }
}
