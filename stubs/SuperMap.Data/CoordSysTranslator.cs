// Stand-in for the engine's SuperMap.Data.CoordSysTranslator: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class CoordSysTranslator
    {
        public static void Convert(global::SuperMap.Data.GeoRegion p0, global::SuperMap.Data.PrjCoordSys p1, global::SuperMap.Data.PrjCoordSys p2, global::SuperMap.Data.CoordSysTransParameter p3, global::SuperMap.Data.CoordSysTransMethod p4) { }
        public static void Convert(Geometry geometry, PrjCoordSys sourcePrjCoordSys, PrjCoordSys targetPrjCoordSys, CoordSysTransParameter parameter, CoordSysTransMethod method) { }
        // Projecting points needs the engine: the stand-in projects none.
        public static bool Forward(Point2Ds points, PrjCoordSys prjCoordSys) { return false; }
        public static bool Inverse(Point2Ds points, PrjCoordSys prjCoordSys) { return false; }
        // Converting a dataset or points between coordinate systems needs the engine: nothing is converted.
        public static bool Convert(Dataset dataset, PrjCoordSys targetPrjCoordSys, CoordSysTransParameter parameter, CoordSysTransMethod method) { return false; }
        public static Dataset Convert(Dataset dataset, PrjCoordSys targetPrjCoordSys, Datasource targetDatasource, string targetDatasetName, CoordSysTransParameter parameter, CoordSysTransMethod method) { return null; }
        public static bool Convert(Point2Ds points, PrjCoordSys sourcePrjCoordSys, PrjCoordSys targetPrjCoordSys, CoordSysTransParameter parameter, CoordSysTransMethod method) { return false; }
    }
}
