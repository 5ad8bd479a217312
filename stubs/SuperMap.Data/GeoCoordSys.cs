// Stand-in for the engine's SuperMap.Data.GeoCoordSys: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCoordSys
    {
        public GeoDatum GeoDatum { get; set; }
        public string Name { get; set; }
    }
}
