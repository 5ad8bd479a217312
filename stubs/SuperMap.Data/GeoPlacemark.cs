// Stand-in for the engine's SuperMap.Data.GeoPlacemark: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPlacemark : Geometry3D
    {
        public Geometry Geometry { get; set; }
        public TextStyle NameStyle { get; set; }
    }
}
