// Stand-in for the engine's SuperMap.Data.Point2D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Point2D
    {
        private double m_x;
        private double m_y;

        public Point2D(double x, double y)
        {
            m_x = x;
            m_y = y;
        }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }

        // A pixel position taken as a point.
        public static implicit operator Point2D(System.Drawing.Point point) { return new Point2D(point.X, point.Y); }

        public void Offset(double dx, double dy)
        {
            m_x += dx;
            m_y += dy;
        }
        // The empty point lies where no real vertex does.
        public static global::SuperMap.Data.Point2D Empty { get; set; } = new Point2D(double.MinValue, double.MinValue);
        public static bool operator ==(Point2D a, Point2D b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Point2D a, Point2D b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Point2D && this == (Point2D)obj; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode(); }
        public bool IsEmpty { get { return this == Empty; } }
    }
}
