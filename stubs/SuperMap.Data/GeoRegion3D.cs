// Stand-in for the engine's SuperMap.Data.GeoRegion3D: plain, only the members that callers use.
using System;
// Stand-in for the engine's SuperMap.Data.GeoRegion3D: a 3D geometry made of parts (lists of 3D points) that are held as they are added.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class GeoRegion3D : Geometry3D
    {
        private readonly List<Point3Ds> m_parts = new List<Point3Ds>();

        public GeoRegion3D() { }
        public GeoRegion3D(Point3Ds points) { AddPart(points); }
        public int PartCount { get { return m_parts.Count; } }
        public Point3Ds this[int index] { get { return m_parts[index]; } }
        public int AddPart(Point3Ds points) { m_parts.Add(points); return m_parts.Count - 1; }
        // Plane (x, y) area of the rings, each ring closed back to its first point.
        public double Area
        {
            get
            {
                double area = 0;
                foreach (Point3Ds part in m_parts)
                {
                    double twice = 0;
                    for (int i = 0; i < part.Count; i++)
                    {
                        Point3D a = part[i], b = part[(i + 1) % part.Count];
                        twice += a.X * b.Y - b.X * a.Y;
                    }
                    area += System.Math.Abs(twice) / 2;
                }
                return area;
            }
        }
        // Plane (x, y) length of the ring edges, closing edges included.
        public double Perimeter
        {
            get
            {
                double perimeter = 0;
                foreach (Point3Ds part in m_parts)
                    for (int i = 0; i < part.Count && part.Count > 1; i++)
                    {
                        Point3D a = part[i], b = part[(i + 1) % part.Count];
                        perimeter += System.Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                    }
                return perimeter;
            }
        }
        public GeoRegion3D(GeoRegion3D region) { for (int i = 0; i < region.PartCount; i++) AddPart(region[i]); }
}
}
