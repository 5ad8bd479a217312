// Stand-in for the engine's SuperMap.Data.PrjCoordSysType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum PrjCoordSysType
    {
        NonEarth,
        PCS_NON_EARTH,
        PCS_EARTH_LONGITUDE_LATITUDE,
        EarthLongitudeLatitude,
        PCS_USER_DEFINED,
        None,
        WGS1984UTM50N,
        SphereMercator,
        LonLat = EarthLongitudeLatitude,
        // The names part 043 reads for the geographic (longitude/latitude) system.
        Earth = EarthLongitudeLatitude,
        EarthLongitude_Latitude = EarthLongitudeLatitude,
        Geographic = EarthLongitudeLatitude
    }
}
