// Stand-in for the engine's SuperMap.Data.Point2Ds: a list of points, only the members that callers use.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Point2Ds : IEnumerable
    {
        private readonly List<Point2D> m_points = new List<Point2D>();

        public Point2Ds() { }
        public Point2Ds(params Point2D[] points) { m_points.AddRange(points); }
        public Point2Ds(Point2Ds points) { m_points.AddRange(points.m_points); }
        public int Count { get { return m_points.Count; } }
        public Point2D this[int index] { get { return m_points[index]; } set { m_points[index] = value; } }
        public int Add(Point2D point) { m_points.Add(point); return m_points.Count - 1; }
        public void Insert(int index, Point2D point) { m_points.Insert(index, point); }
        public bool Remove(int index) { m_points.RemoveAt(index); return true; }
        public void Clear() { m_points.Clear(); }
        public Point2D[] ToArray() { return m_points.ToArray(); }
        public Point2Ds Clone() { return new Point2Ds(this); }
        public IEnumerator GetEnumerator() { return m_points.GetEnumerator(); }
        public void InsertRange(int index, Point2D[] points) { m_points.InsertRange(index, points); }
        public void AddRange(Point2D[] points) { m_points.AddRange(points); }
        // The same points at height 0.
        public Point3Ds ToPoint3Ds() { Point3Ds points = new Point3Ds(); foreach (Point2D point in m_points) { points.Add(new Point3D(point.X, point.Y, 0)); } return points; }
    }
}
