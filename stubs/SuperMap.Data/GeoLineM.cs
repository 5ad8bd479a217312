// Stand-in for the engine's SuperMap.Data.GeoLineM: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLineM : Geometry
    {
        private readonly System.Collections.Generic.List<PointMs> m_parts = new System.Collections.Generic.List<PointMs>();
        public int PartCount { get { return m_parts.Count; } }
        public PointMs this[int index] { get { return m_parts[index]; } }
        public int AddPart(PointMs points) { m_parts.Add(points); return m_parts.Count - 1; }
        // Plane length of every part's segments.
        public double Length
        {
            get
            {
                double length = 0;
                foreach (PointMs part in m_parts)
                    for (int i = 1; i < part.Count; i++)
                    {
                        double dx = part[i].X - part[i - 1].X, dy = part[i].Y - part[i - 1].Y;
                        length += System.Math.Sqrt(dx * dx + dy * dy);
                    }
                return length;
            }
        }
        // The same parts without their measures.
        public GeoLine ConvertToLine()
        {
            GeoLine line = new GeoLine();
            foreach (PointMs part in m_parts)
            {
                Point2Ds points = new Point2Ds();
                for (int i = 0; i < part.Count; i++) points.Add(new Point2D(part[i].X, part[i].Y));
                line.AddPart(points);
            }
            return line;
        }
        public GeoLineM() { }
        public GeoLineM(PointMs points) { AddPart(points); }
        // Turns every part round, and the order of the parts with them.
        public bool Reverse()
        {
            if (m_parts.Count == 0) { return false; }
            m_parts.Reverse();
            for (int i = 0; i < m_parts.Count; i++)
            {
                PointMs reversed = new PointMs();
                for (int j = m_parts[i].Count - 1; j >= 0; j--) { reversed.Add(m_parts[i][j]); }
                m_parts[i] = reversed;
            }
            return true;
        }
        // The least and greatest measure of all the points.
        public double MinM { get { double m = double.MaxValue; foreach (PointMs part in m_parts) for (int i = 0; i < part.Count; i++) m = Math.Min(m, part[i].M); return m; } }
        public double MaxM { get { double m = double.MinValue; foreach (PointMs part in m_parts) for (int i = 0; i < part.Count; i++) m = Math.Max(m, part[i].M); return m; } }
        // The point at the given plane distance along the parts from the start (the last point beyond the end).
        public Point2D FindPointOnLineByDistance(double distance)
        {
            Point2D last = Point2D.Empty;
            foreach (PointMs part in m_parts)
                for (int i = 0; i < part.Count; i++)
                {
                    Point2D point = new Point2D(part[i].X, part[i].Y);
                    if (i > 0)
                    {
                        double dx = point.X - last.X, dy = point.Y - last.Y, step = Math.Sqrt(dx * dx + dy * dy);
                        if (step > 0 && distance <= step) { return new Point2D(last.X + dx * distance / step, last.Y + dy * distance / step); }
                        distance -= step;
                    }
                    last = point;
                }
            return last;
        }
    }
}
