// Stand-in for the engine's SuperMap.Data.GeoCompound: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCompound : Geometry
    {
        public void AddPart(global::SuperMap.Data.GeoLine p0) { }
        public void Rotate(object p0, double p1) { }
        public void AddPart(global::SuperMap.Data.GeoArc p0) { }
        public void AddPart(global::SuperMap.Data.GeoPoint p0) { }
    }
}
