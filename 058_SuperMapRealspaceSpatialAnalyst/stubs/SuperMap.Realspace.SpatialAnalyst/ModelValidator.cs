// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.ModelValidator that part 058 uses and does not hold: plain, without the engine no fault is found.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class ModelValidator
    {
        private static Point3D[] CheckIsolatedPoint(GeoModel geoModel, bool repair, bool onlyCheck)
        {
            return new Point3D[0];
        }

        private static GeoLine3D[] CheckSelfIntersection(GeoModel geoModel, bool onlyCheck)
        {
            return new GeoLine3D[0];
        }

        private static GeoLine3D[] CheckAmbiguousLine(GeoModel geoModel, bool onlyCheck)
        {
            return new GeoLine3D[0];
        }

        private static GeoLine3D[] CheckBorder(GeoModel geoModel, bool onlyCheck)
        {
            return new GeoLine3D[0];
        }
    }
}
