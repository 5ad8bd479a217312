// Stand-in for the engine's SuperMap.Data.GeoEllipse: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoEllipse : Geometry
    {
        public GeoEllipse(Point2D center, double semimajorAxis, double semiminorAxis, double rotation) { Center = center; SemimajorAxis = semimajorAxis; SemiminorAxis = semiminorAxis; Rotation = rotation; }
        // The ellipse inscribed in the rectangle.
        public GeoEllipse(Rectangle2D bounds) : this(new Point2D((bounds.Left + bounds.Right) / 2, (bounds.Bottom + bounds.Top) / 2), Math.Abs(bounds.Right - bounds.Left) / 2, Math.Abs(bounds.Top - bounds.Bottom) / 2, 0) { }
        public Point2D Center { get; set; }
        public double SemimajorAxis { get; set; }
        public double SemiminorAxis { get; set; }
        public double Rotation { get; set; }
        public double Area { get { return Math.PI * SemimajorAxis * SemiminorAxis; } }
        public double Perimeter { get { return GeoEllipticArc.ArcLength(SemimajorAxis, SemiminorAxis, 0, 360); } }
        // Turning the shape into a region needs the engine: the stand-in gives none.
        public GeoRegion ConvertToRegion(int segmentCount) { return null; }
    }
}
