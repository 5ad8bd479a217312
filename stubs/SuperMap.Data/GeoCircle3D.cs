// Stand-in for the engine's SuperMap.Data.GeoCircle3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCircle3D : Geometry3D
    {
    }
}
