// Stand-in for the engine's SuperMap.Data.GeoCoordSysType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum GeoCoordSysType
    {
        WGS1966,
        WGS1972,
        WGS1972BE,
        WGS1984,
        UserDefined,
        GCS_WGS_1984,
        Wgs1984,
        GCS_UNKOWN_UNUSUAL_MERIDIAN,
    }
}
