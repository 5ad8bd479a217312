// Stand-in for the engine's SuperMap.Data.GeoArc: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoArc : Geometry
    {
        public GeoArc(global::SuperMap.Data.Point2D p0, double p1, double p2, double p3) { }
        public global::SuperMap.Data.Point2D FindPointOnArc(double p0) { return default; }
        public void Dispose() { }
        public global::SuperMap.Data.Point2D FindPointOnArc(int p0) { return default; }
        public global::SuperMap.Data.GeoStyle Style { get; set; }
        public GeoArc(object p0, double p1, double p2, double p3) { }
    }
}
