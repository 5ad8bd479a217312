/*
 * Lazily creates and caches SuperGridRow objects for a SuperGrid, keyed by non-negative integers,
 * up to a fixed number of distinct keys. The indexer builds a row on first access and returns the
 * same instance afterwards. RestPool invalidates each cached row without removing it; nothing here
 * removes entries, so once the capacity is reached no new key can be added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 有容量限制的哈希表形式
    /// </summary>
    class SuperGridRowInfoPool
    {
        private SuperGrid m_grid;
        private int m_capacity;
        private Dictionary<int, SuperGridRow> m_collection;

        /// <summary>
        /// 默认Pool
        /// </summary>
        /// <param name="grid"></param>
        public SuperGridRowInfoPool(SuperGrid grid)
        {
            m_grid = grid;

            m_capacity = SuperGridDefault.PoolCapacity;
            m_collection = new Dictionary<int, SuperGridRow>();
        }

        /// <summary>
        /// 指定容量的Pool
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="capacity"></param>
        public SuperGridRowInfoPool(SuperGrid grid, int capacity)
        {
            m_grid = grid;

            m_capacity = capacity;
            m_collection = new Dictionary<int, SuperGridRow>();
        }

        /// <summary>
        /// Capacity is checked before the sign, so a negative key on a full pool reports the
        /// capacity error. Example: capacity 2 with keys 0 and 1 cached returns row 1 for key 1 and
        /// throws for key 2.
        /// </summary>
        public SuperGridRow this[int key]
        {
            
            get
            {
                if (!m_collection.ContainsKey(key))
                {
                    if (m_collection.Keys.Count >= m_capacity)
                    {
                        throw new ArgumentOutOfRangeException("Object count out of capacity.");
                    }
                    else if(key < 0)
                    {
                        throw new ArgumentException("The key can not be minus.");
                    }
                    else
                    {
                        m_collection[key] = new SuperGridRow(m_grid);
                    }
                }

                return m_collection[key];
            }
        }

        internal void RestPool()
        {
            foreach (int key in m_collection.Keys)
            {
                m_collection[key].Invalidate();
            }
        }
    }
}
