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
        public Point2Ds this[int index] { get { return m_parts[index]; } }
        public int AddPart(Point2Ds points) { m_parts.Add(points); return m_parts.Count - 1; }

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
        public void Reverse() { m_parts.Reverse(); foreach (Point2Ds part in m_parts) { Point2D[] points = part.ToArray(); global::System.Array.Reverse(points); part.Clear(); foreach (Point2D point in points) { part.Add(point); } } }
    }
}
