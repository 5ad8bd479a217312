// Stand-in for the engine's SuperMap.Data.GeoLineM: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLineM : Geometry
    {
    }
}
