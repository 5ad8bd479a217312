/*
 * Five geometry kinds with default enum values, from GeoPoint at 0 to GeoOther at 4.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    enum _GeometryType
    {
        GeoPoint,
        GeoRegion,
        GeoLine,
        GeoText,
        GeoOther
    }
}
