// Stand-in for the engine's SuperMap.Data.GeoLine: plain, only the members that callers use.
using System;
// Stand-in for the engine's SuperMap.Data.GeoLine: a line made of parts (lists of points) that are held as they are added.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class GeoLine : Geometry
    {
        private readonly List<Point2Ds> m_parts = new List<Point2Ds>();

        public GeoLine() { }
        public GeoLine(Point2Ds points) { AddPart(points); }
        public int PartCount { get { return m_parts.Count; } }
        public Point2Ds this[int index] { get { return m_parts[index]; } set { m_parts[index] = value; } }
        public int AddPart(Point2Ds points) { m_parts.Add(points); return m_parts.Count - 1; }
        public override Rectangle2D Bounds { get { return BoundsOf(m_parts); } }

        /// <summary>The length of all parts, segment by segment.</summary>
        public double Length
        {
            get
            {
                double length = 0.0;
                foreach (Point2Ds part in m_parts)
                {
                    for (int i = 1; i < part.Count; i++)
                    {
                        length += Math.Sqrt(Math.Pow(part[i].X - part[i - 1].X, 2) + Math.Pow(part[i].Y - part[i - 1].Y, 2));
                    }
                }
                return length;
            }
        }
        // Turns the line around: its parts in the other order, each part's points reversed.
        public bool Reverse() { m_parts.Reverse(); foreach (Point2Ds part in m_parts) { Point2D[] points = part.ToArray(); global::System.Array.Reverse(points); part.Clear(); foreach (Point2D point in points) { part.Add(point); } } return true; }
        public bool IsEmpty { get { return m_parts.Count == 0; } }
        // Whether the point lies within the tolerance of one of the line's segments.
        public bool HitTest(Point2D point, double tolerance)
        {
            foreach (Point2Ds part in m_parts)
            {
                for (int i = 1; i < part.Count; i++)
                {
                    Point2D foot = Geometrist.ComputePerpendicularPosition(point, part[i - 1], part[i]);
                    if (!Geometrist.IsPointOnLine(foot, part[i - 1], part[i], false)) { foot = Distance(point, part[i - 1]) < Distance(point, part[i]) ? part[i - 1] : part[i]; }
                    if (Distance(point, foot) <= tolerance) { return true; }
                }
            }
            return false;
        }
        private static double Distance(Point2D a, Point2D b) { return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)); }
        // Turns every part round, and the order of the parts with them.
        // The point at the distance along the line from its start, segment by segment; Point2D.Empty past its end.
        public Point2D FindPointOnLineByDistance(double distance)
        {
            foreach (Point2Ds part in m_parts)
            {
                for (int i = 1; i < part.Count; i++)
                {
                    double length = Distance(part[i - 1], part[i]);
                    if (distance <= length && length > 0)
                    {
                        double t = distance / length;
                        return new Point2D(part[i - 1].X + t * (part[i].X - part[i - 1].X), part[i - 1].Y + t * (part[i].Y - part[i - 1].Y));
                    }
                    distance -= length;
                }
            }
            return Point2D.Empty;
        }
        // The parts as the rings of a region.
        public GeoRegion ConvertToRegion()
        {
            GeoRegion region = new GeoRegion();
            foreach (Point2Ds part in m_parts) { region.AddPart(new Point2Ds(part)); }
            return region;
        }
    }
}
