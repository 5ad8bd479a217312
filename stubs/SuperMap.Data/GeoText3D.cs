// Stand-in for the engine's SuperMap.Data.GeoText3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoText3D : Geometry3D
    {
        public GeoText3D(global::SuperMap.Data.TextPart3D p0, global::SuperMap.Data.TextStyle p1) { }
        public global::SuperMap.Data.GeoStyle3D Style3D { get; set; }
        public int PartCount { get; set; }
        public void RemovePart(int p0) { }
        public void AddPart(global::SuperMap.Data.TextPart3D p0) { }
        public object TextStyle { get; set; }
    }
}
