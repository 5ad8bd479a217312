// Stand-in for the engine's SuperMap.Data.GeoSpheroid: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoSpheroid
    {
        public double Axis { get; set; }
        public double Flatten { get; set; }
        public string Name { get; set; }
        public GeoSpheroid() { }
        // The WGS 1984 spheroid has its semi-major axis (metres) and flattening; another type's are left 0.
        public GeoSpheroid(GeoSpheroidType type)
        {
            Type = type;
            if (type == GeoSpheroidType.Sphere_WGS1984) { Name = "WGS 1984"; Axis = 6378137; Flatten = 1 / 298.257223563; }
        }
        public GeoSpheroid(double axis, double flatten, string name)
        {
            Axis = axis;
            Flatten = flatten;
            Name = name;
            Type = GeoSpheroidType.UserDefined;
        }
        public GeoSpheroidType Type { get; set; }
    }
}
