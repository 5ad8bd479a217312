// Stand-in for the engine's SuperMap.Data.GeoText: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoText : Geometry
    {
        public GeoText(global::SuperMap.Data.TextPart p0) { }
        public TextStyle TextStyle { get; set; }
    }
}
