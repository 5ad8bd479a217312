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
    }
}
