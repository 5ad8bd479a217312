// Stand-in for the engine's SuperMap.Data.Geometrist: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Geometrist
    {
        public static double ComputeGeodesicDistance(global::SuperMap.Data.Point2Ds p0, double p1, double p2) { return default; }
        public static global::SuperMap.Data.GeoLine ComputeParallel(global::SuperMap.Data.GeoLine p0, double p1) { return default; }
        public static global::SuperMap.Data.GeoLine Clip(global::SuperMap.Data.GeoLine p0, global::SuperMap.Data.GeoRegion p1) { return default; }
    }
}
