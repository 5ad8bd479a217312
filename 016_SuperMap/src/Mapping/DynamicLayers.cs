/*
 * Holds the dynamic layers of one Map as a list and exposes them by index, by position lookup and
 * by enumeration. The map and the list are set in the constructor. IsDisposed is worked out from
 * the map and its ugcHandle, and the indexer and IndexOf refuse to run once it is true.
 * ClearHandle tears the collection down: it clears each layer's handle, then drops the list and
 * the map, after which IsDisposed reports true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 动态图层类
    /// </summary>
    public unsafe partial class DynamicLayers : System.Collections.IEnumerable
    {
        /// <summary>
        /// Backing list in index order. ClearHandle sets it to null, so members that read it
        /// afterwards rely on the IsDisposed check that runs before they touch it.
        /// </summary>
        private List<DynamicLayer> m_DynamicLayers;
        private Map m_map;

        internal DynamicLayers(Map map)
        {
            m_map = map;
            // The list is created before ReSetItemsList runs, so that call starts from an empty,
            // non-null list.
            m_DynamicLayers = new List<DynamicLayer>();
            ReSetItemsList();
        }

        internal bool IsDisposed
        {
            get
            {
                // True either after ClearHandle has dropped the map or when the map itself has
                // lost its native handle, so the collection reports disposed even when only the
                // owning map was released.
                return m_map == null || m_map.ugcHandle == null;
            }
        }

        internal Map BelongToMap
        {
            get
            {
                return m_map;
            }
        }

        internal void ClearHandle()
        {
            if (m_DynamicLayers != null)
            {
                foreach (DynamicLayer item in m_DynamicLayers)
                {
                    if (item != null)
                    {
                        item.ClearHandle();
                    }
                }

                m_DynamicLayers.Clear();
                m_DynamicLayers = null;
            }

            // m_map is cleared last, which makes IsDisposed true for every later call to the
            // indexer or IndexOf.
            m_map = null;
        }

        /// <summary>
        /// 获取指定索引处的动态图层。
        /// </summary>
        /// <param name="index">列表中的从零开始的索引。 </param>
        /// <value>动态图层类 DynamicLayer。</value>
        /// <exception cref="System.ArgumentOutOfRangeException"> index 不是 <see cref="DynamicLayers"/> 中的有效索引。</exception>
        public DynamicLayer this[int index]
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("DynamicLayers", RS.GetString(RS.HasDisposed));
                }

                // An index outside 0..Count-1 makes the list throw ArgumentOutOfRangeException;
                // with three layers, index 3 fails and index 2 returns the last one.
                return m_DynamicLayers[index];
            }
        }


        /// <summary>
        /// 确定动态图层类 <see cref="DynamicLayer"/> 在列表中的索引。
        /// </summary>
        /// <param name="dynamicLayer">在集合中定位的动态图层类。</param>
        /// <returns> DynamicLayer 在列表 DynamicLayers 中的位置（索引）。</returns>
        /// <exception cref="System.ObjectDisposedException">对象 <see cref="DynamicLayers"/> 已经被释放了。</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="dynamicLayer"/> 为空引用（ Nothing ）。</exception>
        /// <exception cref="System.ObjectDisposedException">动态图层类 <see cref="DynamicLayer"/> 已经被释放了。</exception>
        public int IndexOf(DynamicLayer dynamicLayer)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("DynamicLayers", RS.GetString(RS.HasDisposed));
            }
            if (dynamicLayer == null)
            {
                throw new ArgumentNullException("dynamicLayer", RS.GetString(RS.ArgumentIsNull));
            }
            // A layer whose native handle is gone is rejected here, before any lookup, instead of
            // yielding -1.
            if (dynamicLayer.ugcHandle == null)
            {
                throw new ObjectDisposedException("dynamicLayer", RS.GetString(RS.HasDisposed));
            }

            // Returns -1 when the layer is not in this collection.
            return m_DynamicLayers.IndexOf(dynamicLayer);

        }

        /// <summary>
        ///  返回循环访问列表的枚举数。
        /// </summary>
        /// <value>返回循环访问列表的枚举数。</value>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return m_DynamicLayers.GetEnumerator();
        }

    }
}
