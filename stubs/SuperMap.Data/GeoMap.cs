// Stand-in for the engine's SuperMap.Data.GeoMap: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoMap : Geometry
    {
    }
}
