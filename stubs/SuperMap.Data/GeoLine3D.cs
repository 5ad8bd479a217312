// Stand-in for the engine's SuperMap.Data.GeoLine3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLine3D : Geometry3D
    {
        public void AddPart(global::SuperMap.Data.Point3Ds p0) { }
        public object Style3D { get; set; }
        public int PartCount { get; set; }
        public GeoLine3D(global::SuperMap.Data.Point3Ds p0) { }
        public object InnerPoint3D { get; set; }
        public object InnerPoint { get; set; }
    }
}
