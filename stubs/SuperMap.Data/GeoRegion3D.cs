// Stand-in for the engine's SuperMap.Data.GeoRegion3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRegion3D : Geometry3D
    {
        public object Style3D { get; set; }
        public int PartCount { get; set; }
        public object InnerPoint3D { get; set; }
        public GeoRegion3D(global::SuperMap.Data.Point3Ds p0) { }
        public object InnerPoint { get; set; }
    }
}
