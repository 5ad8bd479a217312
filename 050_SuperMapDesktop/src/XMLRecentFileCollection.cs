namespace SuperMap.Desktop {
	using System;
	using System.Collections.Generic;
	using System.Collections;

	/// <summary>
	/// XMLRecentFile 集合类
	/// </summary>
	internal class XMLRecentFileCollection : System.Collections.Generic.IEnumerator<XMLRecentFile>, System.IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IList<XMLRecentFile>, System.Collections.Generic.ICollection<XMLRecentFile>, System.Collections.Generic.IEnumerable<XMLRecentFile>, System.Collections.IEnumerable {
		private List<XMLRecentFile> m_commands = null;
		private int m_currentIndex = -1;

		/// <summary>
		/// 初始化 XMLRecentFileCollection 类的新实例
		/// </summary>
		public XMLRecentFileCollection() {
			this.m_currentIndex = -1;
			this.m_commands = new List<XMLRecentFile>();
		}

		#region Interface
		/// <summary>
		/// 向集合中添加指定的元素
		/// </summary>
		/// <param name="item">需要添加的元素</param>
		public virtual void Add(XMLRecentFile item) {
			this.m_commands.Add(item);
		}

		/// <summary>
		/// 移除集合中的所有元素
		/// </summary>
		public void Clear() {
			this.m_commands.Clear();
		}

		/// <summary>
		/// 确定某元素是否在集合中
		/// </summary>
		/// <param name="item">需要确定的元素</param>
		/// <returns>表示元素是否在集合中</returns>
		public bool Contains(XMLRecentFile item) {
			return this.m_commands.Contains(item);
		}

		/// <summary>
		/// 将集合中的元素复制到数组中
		/// </summary>
		/// <param name="array">需要复制的数组</param>
		/// <param name="arrayIndex">数组的偏移量</param>
		public void CopyTo(XMLRecentFile[] array, int arrayIndex) {
			this.m_commands.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// 返回集合中的元素数
		/// </summary>
		/// <value>集合中的元素数</value>
		public int Count {
			get {
				return this.m_commands.Count;
			}
		}

		/// <summary>
		/// 指示该集合是否只读
		/// </summary>
		/// <value>指示集合是否只读的布尔值</value>
		public bool IsReadOnly {
			get {
				return false;
			}
		}

		/// <summary>
		/// 从集合中移除特定对象的第一个匹配项
		/// </summary>
		/// <param name="item">需要移除的元素</param>
		/// <returns>指示该元素是否成功移除的布尔值</returns>
		public bool Remove(XMLRecentFile item) {
			// Always reports true, even when the item was not present.
			this.m_commands.Remove(item);
			return true;
		}
		#endregion

		#region IEnumerator<XMLRecentFile> r
		/// <summary>
		/// 返回集合的当前元素。
		/// </summary>
		/// <value>集合的当前元素</value>
		public XMLRecentFile Current {
			get {
				// Only valid after MoveNext has returned true. At position -1 this throws.
				return this.m_commands[this.m_currentIndex];
			}
		}
		#endregion

		#region IEnumerator 成员
		Object System.Collections.IEnumerator.Current {
			get {
				return this.m_commands[this.m_currentIndex];
			}
		}

		#endregion

		#region IDisposable 成员
		/// <summary>
		/// 执行后续资源清理、释放和重置相关的应用程序定义任务。
		/// </summary>
		public void Dispose() {
		}
		#endregion

		#region 系统默认书写
		/// <summary>
		/// 将枚举数推进到集合的下个元素
		/// </summary>
		/// <returns>如果枚举数成功地推进到下一个元素，则为 true；如果枚举数越过集合的结尾，则为 false</returns>
		public bool MoveNext() {
			bool next = true;
			this.m_currentIndex++;
			if (this.m_currentIndex >= this.Count) {
				next = false;
				// The end of the sequence resets the position, so a following MoveNext starts
				// again from the first item.
				this.Reset();
			}
			return next;
		}
		/// <summary>
		/// 将枚举数设置为其初始位置，该位置位于集合中第一个元素之前
		/// </summary>
		public void Reset() {
			this.m_currentIndex = -1;
		}
		/// <summary>
		/// 返回可用于循环访问集合的枚举数。
		/// </summary>
		/// <returns>System.Collections.Generic.IEnumerator<(Of <<'(XMLCommand>)>)>，可用于循环访问集合</returns>
		public System.Collections.Generic.IEnumerator<XMLRecentFile> GetEnumerator() {
			// Each enumeration gets its own position over a copy of the items, so nested loops
			// do not disturb each other.
			this.Reset();
			return new List<XMLRecentFile>(this.m_commands).GetEnumerator();
		}
		/// <summary>
		/// 返回可用于循环访问集合的枚举数。
		/// </summary>
		/// <returns>System.Collections.Generic.IEnumerator<(Of <<'(XMLCommand>)>)>，可用于循环访问集合</returns>
		IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			this.Reset();  // 初始化枚举数的位置。
			return this.GetEnumerator();
		}
		#endregion

		#region IList<XMLRecentFile> 成员
		/// <summary>
		/// 确定 System.Collections.Generic.List<(Of <<'(T>)>)> 中特定项的索引
		/// </summary>
		/// <param name="item">需要确定的对象</param>
		/// <returns>如果在列表中找到，则为 item 的索引；否则为 -1</returns>
		public int IndexOf(XMLRecentFile item) {
			return this.m_commands.IndexOf(item);
		}

		/// <summary>
		/// 将一个元素插入集合的指定索引处
		/// </summary>
		/// <param name="index">item 应插入的从零开始的索引</param>
		/// <param name="item">需要插入的元素</param>
		public void Insert(int index, XMLRecentFile item) {
			this.m_commands.Insert(index, item);
		}

		/// <summary>
		/// 移除指定索引处的元素
		/// </summary>
		/// <param name="index">需要移除的元素的从零开始的索引</param>
		public void RemoveAt(int index) {
			this.m_commands.RemoveAt(index);
		}

		/// <summary>
		/// 获取位于指定索引处的元素
		/// </summary>
		/// <param name="index">需要获取的元素的索引</param>
		public XMLRecentFile this[int index] {
			get {
				return this.m_commands[index];
			}
			set {
				this.m_commands[index] = value;
			}
		}
		#endregion

		#region IEnumerable<XMLRecentFile> 成员
		/// <summary>
		/// 获取指定名称的元素
		/// </summary>
		/// <param name="name">需要获取的元素的名称</param>
		public XMLRecentFile this[string name] {
			get {
				XMLRecentFile result = null;
				foreach (XMLRecentFile xmlCommand in this.m_commands) {
					// Keys match exactly and case-sensitively. An item with a null Key makes this
					// throw.
					if (xmlCommand.Key.Equals(name)) {
						result = xmlCommand;
						break;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// 确定指定名称的子项在集合中是否存在
		/// </summary>
		/// <param name="name">子项名称</param>
		/// <returns>如果在列表中找到，则为 true；否则为 false</returns>
		public bool Contains(string name) {
			return (this[name] != null);
		}
		#endregion

		/// <summary>
		/// 排序
		/// </summary>		
		public void Sort() {
			// Relies on the default comparer of XMLRecentFile. List.Sort throws if the items are
			// not comparable.
			this.m_commands.Sort();
		}
	}
}
