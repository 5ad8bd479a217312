using System;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Wraps a ribbon CommandCollection. The CollectionBase storage it inherits is never used,
	/// which is why Count, Clear, RemoveAt and GetEnumerator are hidden with new.
	/// </summary>
	internal class _BaseItemCollection:System.Collections.CollectionBase, IBaseItemCollection 
	{		
		private CommandCollection m_items;
        /// <summary>
        /// 返回指定索引处的项
        /// </summary>
		public IBaseItem this[int index]
		{
			get
			{
				return (m_items[index] as IBaseItem);
			}
		}
        /// <summary>
        /// 返回指定id的项
        /// </summary>
		public IBaseItem this[string id]
		{
			get
			{
                return (m_items[id] as IBaseItem);
			}
		}
        /// <summary>
        /// 集合中的项数
        /// </summary>
        public new int Count
        {
            get
            {
                return m_items.Count;
            }
        }
        /// <summary>
        /// 初始化类的新实例
        /// </summary>
        /// <param name="itemCollection">调用初始化的实例（默认为null）</param>
		internal _BaseItemCollection(CommandCollection itemCollection)
		{	
			// A null collection leaves m_items null, and every member except ToArray would then
			// throw.
			if (itemCollection != null)
			{				
				m_items = itemCollection;
			}
		}
        /// <summary>
        /// 向集合添加项
        /// </summary>
        /// <param name="item">IBaseItem类型的项</param>
		public void Add(IBaseItem item)
		{
			m_items.Add(item as CommandBase);
		}
        /// <summary>
        /// 将指定集合的所有项添加到当前集合中
        /// </summary>
        /// <param name="items">IBaseItem类型的集合</param>
        public void AddRange(IBaseItem[] items)
        {
            // Each item is converted on its own, so a plain IBaseItem[] is accepted.
            m_items.AddRange(Array.ConvertAll<IBaseItem, CommandBase>(items, delegate(IBaseItem item) { return item as CommandBase; }));
        }
        /// <summary>
        /// 清空集合
        /// </summary>
        public new void Clear()
        {
            this.m_items.Clear();
        }
        /// <summary>
        /// 确定集合中是否包含指定的项
        /// </summary>
        /// <param name="item">IBaseItem类型的项</param>
        /// <returns>true或者false</returns>
        public bool Contains(IBaseItem item)
        {
            return m_items.Contains(item as CommandBase);
        }
        /// <summary>
        /// 确定集合中是否包含指定id的项
        /// </summary>
        /// <param name="id">项的id</param>
        /// <returns>true或者false</returns>
        public bool Contains(string id)
        {
            return m_items.Contains(id);
        }
        /// <summary>
        /// 确定指定项在集合中的位置
        /// </summary>
        /// <param name="item">IBaseItem类型的项</param>
        /// <returns>指定项的位置，若集合中不包含该项则为-1</returns>
        public int IndexOf(IBaseItem item)
        {
            return m_items.IndexOf(item as CommandBase);
        }
        /// <summary>
        /// 向集合的指定位置插入项
        /// </summary>
        /// <param name="index">插入项的位置</param>
        /// <param name="item">IBaseItem类型的项</param>
        public void Insert(int index, IBaseItem item)
        {
            m_items.Insert(index, item as CommandBase);
        }
        /// <summary>
        /// 从集合中移除指定项
        /// </summary>
        /// <param name="item">IBaseItem类型的项</param>
        public void Remove(IBaseItem item)
        {
            m_items.Remove(item as CommandBase);
        }
        /// <summary>
        /// 移除指定位置的项
        /// </summary>
        /// <param name="index">待移除项的位置</param>
        public new void RemoveAt(int index)
        {
            m_items.RemoveAt(index);
        }
        /// <summary>
        /// 返回枚举该实例的枚举
        /// </summary>
        /// <returns>枚举器对象</returns>
        public new System.Collections.IEnumerator GetEnumerator()
        {
            return this.m_items.GetEnumerator();
        }

        /// <summary>
        /// Returns an empty array, never null, when the wrapped collection is missing or empty.
        /// </summary>
        public IBaseItem[] ToArray()
        {
            IBaseItem[] items = new IBaseItem[0];
            try
            {
                if (this.m_items!=null && this.m_items.Count>0)
                {
                    items = new IBaseItem[this.m_items.Count];
                    for (int i = 0; i < this.m_items.Count; i++)                    
                    {
                        items[i] = this.m_items[i] as IBaseItem;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return items;
        }
	}
}
