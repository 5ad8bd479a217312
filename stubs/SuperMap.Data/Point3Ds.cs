// Stand-in for the engine's SuperMap.Data.Point3Ds: a list of 3D points, only the members that callers use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Point3Ds : IEnumerable
    {
        private readonly List<Point3D> m_points = new List<Point3D>();

        public Point3Ds()
        {
        }

        public Point3Ds(Point3D[] points)
        {
            AddRange(points);
        }

        public Point3Ds(Point3Ds points)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }
            m_points.AddRange(points.m_points);
        }

        public int Count
        {
            get { return m_points.Count; }
        }

        public Point3D this[int index]
        {
            get { return m_points[index]; }
            set { m_points[index] = value; }
        }

        public int Add(Point3D point)
        {
            m_points.Add(point);
            return m_points.Count - 1;
        }

        public int AddRange(Point3D[] points)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }
            m_points.AddRange(points);
            return m_points.Count;
        }

        public void Clear()
        {
            m_points.Clear();
        }

        public Point3D[] ToArray()
        {
            return m_points.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return m_points.GetEnumerator();
        }
        public bool Remove(int index) { m_points.RemoveAt(index); return true; }
        public int RemoveRange(int index, int count) { count = System.Math.Min(count, m_points.Count - index); m_points.RemoveRange(index, count); return count; }
        public bool Insert(int index, Point3D point)
        {
            if (index < 0 || index > m_points.Count) return false;
            m_points.Insert(index, point);
            return true;
        }

        public Point2Ds ToPoint2Ds()
        {
            Point2Ds points = new Point2Ds();
            foreach (Point3D point in m_points) points.Add(new Point2D(point.X, point.Y));
            return points;
        }
    }
}
