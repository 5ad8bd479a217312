// Stand-in for the engine's SuperMap.Data.GeoPyramid: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPyramid : Geometry3D
    {
    }
}
