using System.Collections.Generic;

namespace PluginsManager
{
	/// <summary>
	/// 列表管理
	/// </summary>
	public class ListBase
	{
		#region 字段

		/// <summary>
		/// 列表起始索引(相对数据集合)
		/// </summary>
		protected int m_startIndex;

		/// <summary>
		/// 当前选择的索引(相对数据集合)
		/// </summary>
		protected int m_selectedIndex;

		/// <summary>
		/// 列表类型
		/// </summary>
		private ListType m_listType;

		#endregion 字段

		#region 构造函数

		public ListBase()
		{
			m_startIndex = 0;
			m_selectedIndex = 0;
			m_listType = ListType.List;
		}

		#endregion 构造函数

		#region 属性

		/// <summary>
		/// 列表起始索引(相对数据集合)
		/// </summary>
		public int StartIndex
		{
			get
			{
				// An out-of-range start resets to 0 when read. StartIndex equal to Count is still
				// allowed, which lets callers detect an empty last page.
				if (m_startIndex < 0 || m_startIndex > Count)
					m_startIndex = 0;
				return m_startIndex;
			}
			set { m_startIndex = value; }
		}

		/// <summary>
		/// 当前选择的索引(相对当前列表)
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				int index = m_selectedIndex - m_startIndex;
				// The result is relative to the page; a value equal to ListCount still passes.
				// Example: selected 25, start 20 gives 5.
				if (index < 0 || index > _Config.Setting.ListCount)
					index = -1;
				return index;
			}
			// A page-relative value is stored as absolute using the current start.
			set { m_selectedIndex = m_startIndex + value; }
		}

		/// <summary>
		/// 列表类型
		/// </summary>
		public ListType ListType
		{
			get { return m_listType; }
			set { m_listType = value; }
		}

		#endregion 属性

		#region 公开方法

		/// <summary>
		/// 查找插件（以名称和备注为准）
		/// </summary>
		/// <param name="keyWord"></param>
		/// <returns>插件集合</returns>
		public virtual ListBase Search(string keyWord)
		{
			// The base class finds nothing; subclasses supply real search and Count.
			return null;
		}

		/// <summary>
		/// 总数
		/// </summary>
		public virtual int Count
		{
			get
			{
				return 0;
			}
		}

		#endregion 公开方法
	}
}
