// Stand-in for the engine's SuperMap.Data.GeoPie3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPie3D : Geometry3D
    {
    }
}
