// Stand-in for the engine's SuperMap.Data.GeoCircle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCircle : Geometry
    {
    }
}
