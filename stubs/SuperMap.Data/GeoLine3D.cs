// Stand-in for the engine's SuperMap.Data.GeoLine3D: plain, only the members that callers use.
using System;
// Stand-in for the engine's SuperMap.Data.GeoLine3D: a 3D geometry made of parts (lists of 3D points) that are held as they are added.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class GeoLine3D : Geometry3D
    {
        private readonly List<Point3Ds> m_parts = new List<Point3Ds>();

        public GeoLine3D() { }
        public GeoLine3D(Point3Ds points) { AddPart(points); }
        public GeoLine3D(GeoLine3D line) { for (int i = 0; i < line.PartCount; i++) AddPart(line[i]); }
        public int PartCount { get { return m_parts.Count; } }
        public bool IsEmpty { get { return m_parts.Count == 0; } }
        public Point3Ds this[int index] { get { return m_parts[index]; } }
        public int AddPart(Point3Ds points) { m_parts.Add(points); return m_parts.Count - 1; }
        // Sum of the straight segments of every part.
        public double Length
        {
            get
            {
                double length = 0;
                foreach (Point3Ds part in m_parts)
                    for (int i = 1; i < part.Count; i++)
                    {
                        double dx = part[i].X - part[i - 1].X, dy = part[i].Y - part[i - 1].Y, dz = part[i].Z - part[i - 1].Z;
                        length += System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
                    }
                return length;
            }
        }
        // Writing a geometry's description needs the engine: the stand-in writes none.
        public string ToXML() { return string.Empty; }
}
}
