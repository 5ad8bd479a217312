// Stand-in for the engine's SuperMap.Data.GeoRegion: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRegion : Geometry
    {
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public void Reset() { }
        public GeoRegion() { }
        public GeoRegion(Point2Ds points) { m_parts.Add(points); }
        public GeoRegion(GeoRegion region) { foreach (Point2Ds part in region.m_parts) { m_parts.Add(new Point2Ds(part)); } }
        public override global::SuperMap.Data.Rectangle2D Bounds { get { return BoundsOf(m_parts); } }
        public void Dispose() { }
        public Point2Ds this[int index] { get { return m_parts[index]; } set { m_parts[index] = value; } }
        private readonly System.Collections.Generic.List<Point2Ds> m_parts = new System.Collections.Generic.List<Point2Ds>();
        // The region's parts as the parts of a line, each closed back to its first point.
        public GeoLine ConvertToLine() { GeoLine line = new GeoLine(); foreach (Point2Ds part in m_parts) { Point2Ds points = new Point2Ds(part); if (points.Count > 0 && points[0] != points[points.Count - 1]) { points.Add(points[0]); } line.AddPart(points); } return line; }
        public int PartCount { get { return m_parts.Count; } }
        public int AddPart(Point2Ds points) { m_parts.Add(points); return m_parts.Count - 1; }
        // The area of all parts, each by the shoelace formula.
        public double Area
        {
            get
            {
                double area = 0;
                foreach (Point2Ds part in m_parts)
                {
                    double sum = 0;
                    for (int i = 0; i < part.Count; i++)
                    {
                        Point2D a = part[i], b = part[(i + 1) % part.Count];
                        sum += a.X * b.Y - b.X * a.Y;
                    }
                    area += Math.Abs(sum) / 2;
                }
                return area;
            }
        }
        // The length of all parts' boundaries, each closed.
        public double Perimeter
        {
            get
            {
                double length = 0;
                foreach (Point2Ds part in m_parts)
                {
                    for (int i = 0; i < part.Count; i++)
                    {
                        Point2D a = part[i], b = part[(i + 1) % part.Count];
                        length += Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                    }
                }
                return length;
            }
        }
        public bool IsEmpty { get { return PartCount == 0; } }
        // Whether the point lies inside the region (parts counted even-odd, so holes stay out) or within the tolerance of its edge.
        public bool HitTest(Point2D point, double tolerance)
        {
            bool inside = false;
            foreach (Point2Ds part in m_parts)
            {
                for (int i = 0, j = part.Count - 1; i < part.Count; j = i++)
                {
                    if ((part[i].Y > point.Y) != (part[j].Y > point.Y) && point.X < (part[j].X - part[i].X) * (point.Y - part[i].Y) / (part[j].Y - part[i].Y) + part[i].X) { inside = !inside; }
                }
            }
            return inside || ConvertToLine().HitTest(point, tolerance);
        }
        public string ToXML() { return string.Empty; }
        // Decomposing a region into protected parts needs the engine: the stand-in gives none.
        public GeoRegion[] ProtectedDecompose() { return new GeoRegion[0]; }
        public bool FromXML(string xml) { return false; }
    }
}
