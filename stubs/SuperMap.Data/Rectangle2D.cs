// Stand-in for the engine's SuperMap.Data.Rectangle2D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Rectangle2D
    {
        public Rectangle2D(double left, double bottom, double right, double top)
        {
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;
        }

        public double Left { get; set; }
        public double Bottom { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        // Touching edges count as intersecting.
        public bool HasIntersection(Rectangle2D other)
        {
            return Left <= other.Right && other.Left <= Right && Bottom <= other.Top && other.Bottom <= Top;
        }
        // Points on an edge count as inside.
        public bool Contains(Point2D point)
        {
            return Left <= point.X && point.X <= Right && Bottom <= point.Y && point.Y <= Top;
        }
        // A rectangle of the given size round its centre point.
        public Rectangle2D(global::SuperMap.Data.Point2D p0, global::SuperMap.Data.Size2D p1) : this(p0.X - p1.Width / 2, p0.Y - p1.Height / 2, p0.X + p1.Width / 2, p0.Y + p1.Height / 2) { }
        public static global::SuperMap.Data.Rectangle2D Empty { get; set; }
        // The size follows from the edges; setting it moves the right or top edge.
        public double Width { get { return Right - Left; } set { Right = Left + value; } }
        public double Height { get { return Top - Bottom; } set { Top = Bottom + value; } }
        public Rectangle2D(object p0, object p1, object p2, object p3) { }
        public void Union(global::SuperMap.Data.Rectangle2D p0) { }
        public Point2D Center { get { return new Point2D((Left + Right) / 2, (Bottom + Top) / 2); } }
        public Rectangle2D(Point2D leftBottom, double width, double height) : this(leftBottom.X, leftBottom.Y, leftBottom.X + width, leftBottom.Y + height) { }
        public bool IsEmpty { get { return Right <= Left || Top <= Bottom; } }
        // Whether the other rectangle lies wholly inside this one.
        public bool Contains(Rectangle2D other) { return other.Left >= Left && other.Right <= Right && other.Bottom >= Bottom && other.Top <= Top; }
        // Shrinks this rectangle to its overlap with the other; an empty one when they do not meet.
        public void Intersect(Rectangle2D other) { double l = Math.Max(Left, other.Left), r = Math.Min(Right, other.Right), b = Math.Max(Bottom, other.Bottom), t = Math.Min(Top, other.Top); if (l > r || b > t) { Left = Right = Bottom = Top = 0; } else { Left = l; Right = r; Bottom = b; Top = t; } }
        // Two opposite corners, in either order.
        public Rectangle2D(Point2D p0, Point2D p1) : this(Math.Min(p0.X, p1.X), Math.Min(p0.Y, p1.Y), Math.Max(p0.X, p1.X), Math.Max(p0.Y, p1.Y)) { }
        public static bool operator ==(Rectangle2D a, Rectangle2D b) { return a.Left == b.Left && a.Bottom == b.Bottom && a.Right == b.Right && a.Top == b.Top; }
        public static bool operator !=(Rectangle2D a, Rectangle2D b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Rectangle2D && this == (Rectangle2D)obj; }
        public override int GetHashCode() { return Left.GetHashCode() ^ Bottom.GetHashCode() ^ Right.GetHashCode() ^ Top.GetHashCode(); }
        public bool Contains(double x, double y) { return Contains(new Point2D(x, y)); }
    }
}
