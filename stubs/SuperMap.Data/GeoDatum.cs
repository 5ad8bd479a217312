// Stand-in for the engine's SuperMap.Data.GeoDatum: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoDatum
    {
        public string Name { get; set; }
        public GeoSpheroid GeoSpheroid { get; set; }
        public GeoDatum() { }
        public GeoDatum(GeoDatumType type) { Type = type; }
        public GeoDatum(GeoSpheroid geoSpheroid, string name)
        {
            GeoSpheroid = geoSpheroid;
            Name = name;
            Type = GeoDatumType.UserDefined;
        }
        public GeoDatumType Type { get; set; }
    }
}
