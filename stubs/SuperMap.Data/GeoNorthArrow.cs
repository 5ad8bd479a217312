// Stand-in for the engine's SuperMap.Data.GeoNorthArrow: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoNorthArrow : Geometry
    {
    }
}
