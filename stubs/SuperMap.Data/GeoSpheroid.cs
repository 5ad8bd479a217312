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
        public GeoSpheroid(GeoSpheroidType type) { Type = type; }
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
