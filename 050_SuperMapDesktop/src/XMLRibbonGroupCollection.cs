using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Ribbon 控件的一个 Group 元素的集合类型
	/// </summary>
	internal class XMLRibbonGroupCollection : IEnumerator<XMLRibbonGroup>,ICollection<XMLRibbonGroup>,IList<XMLRibbonGroup>
	{
		private List<XMLRibbonGroup> m_groups;
		/// <summary>
		/// The collection is its own enumerator, so two enumerations at once share this cursor and
		/// disturb each other.
		/// </summary>
		private int m_currentIndex = -1;

		/// <summary>
		/// 构造函数
		/// </summary>
		public XMLRibbonGroupCollection()
		{
			m_currentIndex = -1;
			m_groups = new List<XMLRibbonGroup>();
		}

		#region ICollection<XMLRibbonGroup> 成员

		public virtual void Add(XMLRibbonGroup item)
		{
			m_groups.Add(item);
		}

		public void Clear()
		{
			m_groups.Clear();
		}

		public bool Contains(XMLRibbonGroup item)
		{
			return m_groups.Contains(item);
		}

		/// <summary>
		/// Copies nothing, so the target array is left unchanged.
		/// </summary>
		public void CopyTo(XMLRibbonGroup[] array, int arrayIndex)
		{

		}

		/// <summary>
		/// 获取 XMLRibbonGroup 元素的数量
		/// </summary>
		public int Count
		{
			get
			{
				return m_groups.Count;
			}
		}

		public bool IsReadOnly
		{
			get
			{ 
				return false;
			}
		}

		public bool Remove(XMLRibbonGroup item)
		{
			return m_groups.Remove(item);
		}
		#endregion

		#region IEnumerator<XMLRibbonGroup> 成员

		/// <summary>
		/// 获取当前的枚举对象
		/// </summary>
		public XMLRibbonGroup Current
		{
			get
			{
				return m_groups[m_currentIndex];
			}
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public void Dispose()
		{ 
            
		}

		#endregion

		#region IEnumerator 成员

		/// <summary>
		/// 获取当前枚举对象
		/// </summary>
		object System.Collections.IEnumerator.Current
		{
			get 
			{ 
				return m_groups[m_currentIndex]; 
			}
		}

        /// <summary>
		/// 移动指针到枚举对象的下一个元素
		/// </summary>
		/// <returns>是否还有下一个元素</returns>
		public bool MoveNext()
		{
			bool result = true;

			m_currentIndex++;
			// Past the end the cursor resets, so a finished loop leaves the collection ready for
			// the next one.
			if (m_currentIndex >= this.Count)
			{
				result = false;
				this.Reset();
			}
			return result;
		}

		/// <summary>
		/// 重置枚举操作
		/// </summary>
		public void Reset()
		{
			m_currentIndex = -1;
		}
		#endregion


		#region IEnumerable<XMLRibbonGroup> 成员

		public IEnumerator<XMLRibbonGroup> GetEnumerator()
		{
            // Each GetEnumerator call hands out its own cursor over the list, so enumerations
            // already in progress are not disturbed.
            this.Reset();
			return m_groups.GetEnumerator();
		}

		#endregion

		#region IEnumerable 成员

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
            this.Reset();
			return m_groups.GetEnumerator();
		}

		#endregion

		#region IList<XMLRibbonGroup> 成员

		public int IndexOf(XMLRibbonGroup item)
		{
			return m_groups.IndexOf(item);
		}

		public void Insert(int index, XMLRibbonGroup item)
		{
			m_groups.Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			m_groups.RemoveAt(index);
		}

		public XMLRibbonGroup this[int index]
		{
			get
			{
				return m_groups[index];
			}
			set
			{
				// Replacing by index is refused; use RemoveAt and Insert.
				throw new NotSupportedException();
			}
		}
		#endregion

		/// <summary>
		/// 按照名称查找相应的 XMLRibbonGroup
		/// </summary>
		/// <param name="name">名称</param>
		/// <returns>找到的 XMLRibbonGroup，没有则返回 null</returns>
		public XMLRibbonGroup this[string name]
		{
			get
			{
				XMLRibbonGroup groupResult = null;
				foreach (XMLRibbonGroup group in this)
				{
					// Keys are compared case-insensitively, and the first match wins.
					if (String.Compare(group.Key, name, true) == 0)
					{
						groupResult = group;
						break;
					}
				}
				// The shared cursor is rewound here.
				Reset();
				return groupResult;
			}
			set
			{
			}
		}

		/// <summary>
		/// 是否包含指定的 XMLRibbonGroup 对象
		/// </summary>
		/// <param name="name">名称</param>
		/// <returns>是否包含</returns>
		public bool Contains(string name)
		{
			return this[name] != null;
		}

		/// <summary>
		/// 排序
		/// </summary>
		public void Sort()
		{
			// Relies on XMLRibbonGroup comparing itself; otherwise Sort throws.
			m_groups.Sort();
		}
	}
}
