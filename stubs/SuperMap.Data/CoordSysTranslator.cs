// Stand-in for the engine's SuperMap.Data.CoordSysTranslator: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class CoordSysTranslator
    {
        public static void Convert(global::SuperMap.Data.GeoRegion p0, global::SuperMap.Data.PrjCoordSys p1, global::SuperMap.Data.PrjCoordSys p2, global::SuperMap.Data.CoordSysTransParameter p3, global::SuperMap.Data.CoordSysTransMethod p4) { }
        // Projecting points needs the engine: the stand-in projects none.
        public static bool Forward(Point2Ds points, PrjCoordSys prjCoordSys) { return false; }
        public static bool Inverse(Point2Ds points, PrjCoordSys prjCoordSys) { return false; }
        // Moving points between coordinate systems needs the engine: none is moved.
        public static bool Convert(global::SuperMap.Data.Point2Ds p0, global::SuperMap.Data.PrjCoordSys p1, global::SuperMap.Data.PrjCoordSys p2, global::SuperMap.Data.CoordSysTransParameter p3, global::SuperMap.Data.CoordSysTransMethod p4) { return false; }
    }
}
