// Stand-in for the engine's SuperMap.Data.GeoRectangle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRectangle : Geometry
    {
        public void Dispose() { }
        public GeoRectangle(global::SuperMap.Data.Point2D p0, double p1, double p2, int p3) { }
    }
}
