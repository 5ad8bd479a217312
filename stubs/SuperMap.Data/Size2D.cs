// Stand-in for the engine's SuperMap.Data.Size2D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Size2D
    {
        public Size2D(double p0, double p1) : this() { Width = p0; Height = p1; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static Size2D Empty { get { return new Size2D(0, 0); } }
        public bool IsEmpty { get { return Width == 0 && Height == 0; } }
        public static bool operator ==(Size2D a, Size2D b) { return a.Width == b.Width && a.Height == b.Height; }
        public static bool operator !=(Size2D a, Size2D b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Size2D && this == (Size2D)obj; }
        public override int GetHashCode() { return Width.GetHashCode() ^ Height.GetHashCode(); }
    }
}
