// Stand-in for the engine's SuperMap.Data.GeoLine: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLine : Geometry
    {
        public GeoLine(global::SuperMap.Data.Point2Ds p0) { }
        public int PartCount { get; set; }
        public global::SuperMap.Data.GeoStyle Style { get; set; }
        public object InnerPoint { get; set; }
        public double Length { get; set; }
    }
}
