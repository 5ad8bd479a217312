/*
 * Keeps an ordered list of bind groups that callers add, read by position, count and remove. Every
 * removal path, whether by index, by reference or all at once, calls Clear on the group before
 * dropping it from the list, so a removed group is emptied as well as detached.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.Desktop
{
    internal class _BindGroupManager : IBindGroupManager
    {
        /// <summary>
        /// 主要存放IBindGroup
        /// </summary>
        private List<IBindGroup> m_bindGroupList;

        public _BindGroupManager()
        {
            m_bindGroupList = new List<IBindGroup>();
        }

        /// <summary>
        /// 返回index处的绑定组
        /// </summary>
        public IBindGroup this[int index]
        {
            get
            {
                return m_bindGroupList[index];
            }
        }

        /// <summary>
        /// 获取绑定组的个数
        /// </summary>
        public int Count
        {
            get
            {
                return m_bindGroupList.Count;
            }
        }

        /// <summary>
        /// 添加绑定组
        /// </summary>
        /// <param name="bindGroup"></param>
        public void Add(IBindGroup bindGroup)
        {
            m_bindGroupList.Add(bindGroup);
        }

        /// <summary>
        /// 去掉index处的那个绑定组
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // The group is cleared before it leaves the list; an out-of-range index throws here,
            // before anything is changed.
            m_bindGroupList[index].Clear();
            m_bindGroupList.RemoveAt(index);
        }

        /// <summary>
        /// 去掉指定的绑定组
        /// </summary>
        /// <param name="bindGroup"></param>
        public void Remove(IBindGroup bindGroup)
        {
            // Clear runs even when the group is not in the list, in which case List.Remove does
            // nothing; only the first occurrence is removed.
            bindGroup.Clear();
            m_bindGroupList.Remove(bindGroup);
        }

        /// <summary>
        /// 清除所有的绑定组
        /// </summary>
        public void Clear()
        {
            // Iterates an array copy, so Clear calls on the groups cannot disturb an enumeration
            // of m_bindGroupList itself.
            IBindGroup[] bindGroups = m_bindGroupList.ToArray();
            foreach (IBindGroup bindGroup in bindGroups)
            {
                bindGroup.Clear();
            }

            m_bindGroupList.Clear();
        }
    }
}
