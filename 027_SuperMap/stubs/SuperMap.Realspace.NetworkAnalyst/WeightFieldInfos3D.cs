// Stand-in for SuperMap.Realspace.NetworkAnalyst.WeightFieldInfos3D, which part 027 uses and does not hold: the weights of a 3D network analysis, raising ValueChanged when they change.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Realspace.NetworkAnalyst
{
    public class WeightFieldInfos3D : IEnumerable<WeightFieldInfo3D>
    {
        private readonly List<WeightFieldInfo3D> m_items = new List<WeightFieldInfo3D>();

        public event EventHandler ValueChanged;

        public WeightFieldInfos3D()
        {
        }

        // A copy holds copies of the items, so the two collections change apart.
        public WeightFieldInfos3D(WeightFieldInfos3D weightFieldInfos)
        {
            if (weightFieldInfos == null)
            {
                throw new ArgumentNullException("weightFieldInfos");
            }
            foreach (WeightFieldInfo3D item in weightFieldInfos.m_items)
            {
                Attach(new WeightFieldInfo3D(item));
            }
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public WeightFieldInfo3D this[int index]
        {
            get { return m_items[index]; }
        }

        public int Add(WeightFieldInfo3D value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            Attach(new WeightFieldInfo3D(value));
            OnValueChanged();
            return m_items.Count - 1;
        }

        public bool Remove(int index)
        {
            if (index < 0 || index >= m_items.Count)
            {
                return false;
            }
            m_items[index].Owner = null;
            m_items.RemoveAt(index);
            OnValueChanged();
            return true;
        }

        public void Clear()
        {
            m_items.ForEach(item => item.Owner = null);
            m_items.Clear();
            OnValueChanged();
        }

        internal bool IsSame(WeightFieldInfos3D other)
        {
            if (other == null || other.m_items.Count != m_items.Count)
            {
                return false;
            }
            for (int i = 0; i < m_items.Count; i++)
            {
                if (!m_items[i].IsSame(other.m_items[i]))
                {
                    return false;
                }
            }
            return true;
        }

        // Refills this collection with copies of the other's items.
        internal void Reset(WeightFieldInfos3D other)
        {
            m_items.ForEach(item => item.Owner = null);
            m_items.Clear();
            foreach (WeightFieldInfo3D item in other.m_items)
            {
                Attach(new WeightFieldInfo3D(item));
            }
            OnValueChanged();
        }

        internal void OnValueChanged()
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void Attach(WeightFieldInfo3D item)
        {
            item.Owner = this;
            m_items.Add(item);
        }

        public IEnumerator<WeightFieldInfo3D> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }
}
