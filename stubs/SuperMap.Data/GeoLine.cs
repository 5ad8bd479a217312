// Stand-in for the engine's SuperMap.Data.GeoLine: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLine : Geometry
    {
    }
}
