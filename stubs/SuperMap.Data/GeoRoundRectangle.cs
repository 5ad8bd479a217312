// Stand-in for the engine's SuperMap.Data.GeoRoundRectangle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRoundRectangle : Geometry
    {
        public GeoRoundRectangle(Point2D center, double width, double height, double radiusX, double radiusY, double rotation) { Center = center; Width = width; Height = height; RadiusX = radiusX; RadiusY = radiusY; Rotation = rotation; }
        public Point2D Center { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        public double Rotation { get; set; }
        public double Area { get { return Width * Height - (4 - Math.PI) * RadiusX * RadiusY; } }
        public double Perimeter { get { return 2 * (Width + Height) - 4 * (RadiusX + RadiusY) + GeoEllipticArc.ArcLength(RadiusX, RadiusY, 0, 360); } }
        // Turning the shape into a region needs the engine: the stand-in gives none.
        public GeoRegion ConvertToRegion(int segmentCount) { return null; }
    }
}
