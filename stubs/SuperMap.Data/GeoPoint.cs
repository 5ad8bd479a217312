// Stand-in for the engine's SuperMap.Data.GeoPoint: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPoint : Geometry, IDisposable
    {
        public double X { get; set; }
        public double Y { get; set; }
        public GeoPoint() { }
        public GeoPoint(Point2D point) { X = point.X; Y = point.Y; }
        public GeoPoint(double x, double y) { X = x; Y = y; }
    }
}
