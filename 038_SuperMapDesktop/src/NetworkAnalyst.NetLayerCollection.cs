/*
 * Wraps a list of NetLayer objects behind IList, passing most members straight to the list, and
 * adds lookup by map layer. Replacing an item by index is not supported.
 */
using System;
using System.Collections.Generic;

using SuperMap.Mapping;


namespace SuperMap.Desktop
{
    internal class NetLayerCollection : IList<NetLayer>
    {
        /// <summary>
        /// Backing list. Order is insertion order, and duplicates are kept because Add does not
        /// check for them.
        /// </summary>
        private List<NetLayer> m_layers;

        public NetLayerCollection()
        {
            m_layers = new List<NetLayer>();
        }

        #region IList<NetLayer> 成员

        public void Add(NetLayer item)
        {
            m_layers.Add(item);
        }

        public void Clear()
        {
            m_layers.Clear();
        }

        public bool Contains(NetLayer item)
        {
            return m_layers.Contains(item);
        }

        public void CopyTo(NetLayer[] array, int arrayIndex)
        {
            m_layers.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return m_layers.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool Remove(NetLayer item)
        {
            return m_layers.Remove(item);
        }

        public IEnumerator<NetLayer> GetEnumerator()
        {
            return m_layers.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_layers.GetEnumerator();
        }

        public int IndexOf(NetLayer item)
        {
            return m_layers.IndexOf(item);
        }

        public void Insert(int index, NetLayer item)
        {
            m_layers.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_layers.RemoveAt(index);
        }

        public NetLayer this[int index]
        {
            get
            {
                return m_layers[index];
            }
            set
            {
                // Assignment by index always throws NotSupportedException; Insert, RemoveAt or
                // Remove change the contents instead.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Linear search comparing each NetLayer's Layer with the given layer using ==. It returns
        /// the first match, or null when none matches. Any exception during the search is ignored,
        /// and whatever was found before it is returned.
        /// </summary>
        protected NetLayer FindLayer(Layer layer)
        {
            NetLayer netLayer = null;

            try
            {
                foreach (NetLayer nl in m_layers)
                {
                    if (nl.Layer == layer)
                    {
                        netLayer = nl;
                        break;

                    }
                }
            }
            catch
            {
            }

            return netLayer;
        }

        /// <summary>
        /// 根据指定的图层返回NetLayer对象。
        /// </summary>
        /// <param name="layer">图层</param>
        /// <returns>NetLayer</returns>
        public NetLayer this[Layer layer]
        {
            get
            {
                // Read-only lookup by map layer. It returns null when no NetLayer in the
                // collection wraps the layer, so callers can test for null before adding one.
                return FindLayer(layer);
            }

        }


        #endregion
    }
}
