// Stand-in for the engine's SuperMap.Data.GeoDatum: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoDatum
    {
        public string Name { get; set; }
        public GeoSpheroid GeoSpheroid { get; set; }
        public GeoDatum() { }
        // The WGS 1984 datum lies on the WGS 1984 spheroid; another type's spheroid is one the stand-in does not know.
        public GeoDatum(GeoDatumType type)
        {
            Type = type;
            Name = type == GeoDatumType.Datum_WGS1984 ? "WGS 1984" : null;
            GeoSpheroid = new GeoSpheroid(type == GeoDatumType.Datum_WGS1984 ? GeoSpheroidType.Sphere_WGS1984 : GeoSpheroidType.SPHEROID_USER_DEFINED);
        }
        public GeoDatum(GeoSpheroid geoSpheroid, string name)
        {
            GeoSpheroid = geoSpheroid;
            Name = name;
            Type = GeoDatumType.UserDefined;
        }
        public GeoDatumType Type { get; set; }
    }
}
