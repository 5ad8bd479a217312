// Stand-in for the engine's SuperMap.Data.GeoCylinder: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCylinder : Geometry3D
    {
    }
}
