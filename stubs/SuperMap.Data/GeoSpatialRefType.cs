// Stand-in for the engine's SuperMap.Data.GeoSpatialRefType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum GeoSpatialRefType
    {
        SpatialRefEarthLongitudeLatitude,
        Spheroid,
    }
}
