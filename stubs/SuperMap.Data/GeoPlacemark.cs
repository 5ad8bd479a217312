// Stand-in for the engine's SuperMap.Data.GeoPlacemark: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPlacemark : Geometry3D
    {
        public Geometry Geometry { get; set; }
        public TextStyle NameStyle { get; set; }
        public GeoPlacemark() { }
        public GeoPlacemark(string name, Geometry geometry) { Name = name; Geometry = geometry; }
        public string Name { get; set; }
    }
}
