// Stand-in for the engine's SuperMap.Data.GeoPrimeMeridianType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum GeoPrimeMeridianType
    {
        UserDefined,
        PRIMEMERIDIAN_USER_DEFINED,
        PrimeMeridian_Greenwich,
    }
}
