// Stand-in for the engine's SuperMap.Data.GeoModel3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoModel3D : Geometry3D
    {
    }
}
