// Stand-in for the engine's SuperMap.Data.GeoCardinal: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCardinal : Geometry
    {
    }
}
