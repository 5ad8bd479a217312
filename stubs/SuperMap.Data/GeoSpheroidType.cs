// Stand-in for the engine's SuperMap.Data.GeoSpheroidType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum GeoSpheroidType
    {
        UserDefined,
        SPHEROID_USER_DEFINED,
        Sphere_WGS1984,
    }
}
