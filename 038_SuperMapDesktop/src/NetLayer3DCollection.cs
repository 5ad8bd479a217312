/*
 * Holds the 3D network layers of a view as a list. Every IList member forwards directly to a
 * private List, so order, duplicates and index errors follow List semantics. An extra indexer
 * finds the wrapper that belongs to a given Layer3D.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Data;
    using Mapping;
    using Realspace;

    internal class NetLayer3DCollection : IList<NetLayer3D>
    {
        /// <summary>
        /// Backing store in insertion order; adding the same layer twice stores it twice.
        /// </summary>
        private List<NetLayer3D> m_layers;
        
        public NetLayer3DCollection()
        {
            this.m_layers = new List<NetLayer3D>();
        }

        public void Add(NetLayer3D item)
        {
            m_layers.Add(item);
        }

        public void Clear()
        {
            m_layers.Clear();
        }

        public bool Contains(NetLayer3D item)
        {
            return m_layers.Contains(item);
        }

        public void CopyTo(NetLayer3D[] array, int arrayIndex)
        {
            m_layers.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_layers.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(NetLayer3D item)
        {
            return m_layers.Remove(item);
        }

        public IEnumerator<NetLayer3D> GetEnumerator()
        {
            return m_layers.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_layers.GetEnumerator();
        }

        public int IndexOf(NetLayer3D item)
        {
            return m_layers.IndexOf(item);
        }

        public void Insert(int index, NetLayer3D item)
        {
            m_layers.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_layers.RemoveAt(index);
        }

        public NetLayer3D this[int index]
        {
            get
            {
                return m_layers[index];
            }
            set
            {
                m_layers[index] = value;
            }
        }

        /// <summary>
        /// Scans linearly and returns the first wrapper whose Layer is the same reference. It
        /// returns null when there is no match, and any exception raised while scanning also yields
        /// null.
        /// </summary>
        protected NetLayer3D FindLayer(Layer3D layer)
        {
            NetLayer3D targetLayer = null;
            try
            {
                foreach (NetLayer3D element in m_layers)
                {
                    if (element.Layer == layer)
                    {
                        targetLayer = element;
                        break;
                    }
                }
            }
            catch
            {
            }
            return targetLayer;
        }

        /// <summary>
        /// Unlike the integer indexer, which throws for an invalid index, this lookup returns null
        /// for an unknown layer and has no setter.
        /// </summary>
        public NetLayer3D this[Layer3D layer]
        {
            get
            {
                return FindLayer(layer);
            }
        }
    }
}
