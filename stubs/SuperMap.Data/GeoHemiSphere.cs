// Stand-in for the engine's SuperMap.Data.GeoHemiSphere: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoHemiSphere : Geometry3D
    {
    }
}
