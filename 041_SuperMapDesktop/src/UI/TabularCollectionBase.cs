/*
 * Base for read-only, grid-backed collections. Subclasses supply Count and the indexer.
 * Enumeration walks indices 0 to Count-1.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
	abstract class TabularCollectionBase<T> : ICollectionBase<T> where T : class
	{
		private SuperGrid m_grid;

		public abstract int Count
		{
			get;
		}

		public abstract T this[int index]
		{
			get;
		}

		internal SuperGrid Grid
		{
			get
			{
				return m_grid;
			}
		}



		internal TabularCollectionBase(SuperGrid grid)
		{
			m_grid = grid;
		}

		#region IEnumerable<T> 成员

		public IEnumerator<T> GetEnumerator()
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Null entries are skipped, so enumeration can yield fewer items than Count. The
				// indexer runs twice for each yielded item.
				if (this[i] != null)
				{
					yield return this[i];
				}
			}
		}

		#endregion

		#region IEnumerable 成员

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion
	}
}
