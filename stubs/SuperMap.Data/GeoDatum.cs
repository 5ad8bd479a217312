// Stand-in for the engine's SuperMap.Data.GeoDatum: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoDatum
    {
        public string Name { get; set; }
        public GeoSpheroid GeoSpheroid { get; set; }
    }
}
