// Stand-in for the engine's SuperMap.Data.PointMs: plain, only the members that callers use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class PointMs : IEnumerable
    {
        private readonly List<PointM> m_points = new List<PointM>();

        public int Count
        {
            get { return m_points.Count; }
        }

        public PointM this[int index]
        {
            get { return m_points[index]; }
            set { m_points[index] = value; }
        }

        public int Add(PointM point)
        {
            m_points.Add(point);
            return m_points.Count - 1;
        }

        public bool Insert(int index, PointM point)
        {
            if (index < 0 || index > m_points.Count)
            {
                return false;
            }
            m_points.Insert(index, point);
            return true;
        }

        public bool Remove(int index)
        {
            if (index < 0 || index >= m_points.Count)
            {
                return false;
            }
            m_points.RemoveAt(index);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return m_points.GetEnumerator();
        }
    }
}
