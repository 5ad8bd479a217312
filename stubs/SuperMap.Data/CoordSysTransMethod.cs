// Stand-in for the engine's SuperMap.Data.CoordSysTransMethod: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum CoordSysTransMethod
    {
        PositionVector,
        MTH_GEOCENTRIC_TRANSLATION,
        MTH_COORDINATE_FRAME,
        GeocentricTranslation,
        Molodensky,
        MolodenskyAbridged,
        CoordinateFrame,
        BursaWolf,
        MTH_POSITION_VECTOR,
    }
}
