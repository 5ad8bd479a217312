// Stand-in for the engine's SuperMap.Data.GeoCurve: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCurve : Geometry
    {
    }
}
