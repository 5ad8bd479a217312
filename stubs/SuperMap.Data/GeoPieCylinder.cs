// Stand-in for the engine's SuperMap.Data.GeoPieCylinder: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPieCylinder : Geometry3D
    {
    }
}
