// Stand-in for the engine's SuperMap.Data.Geometry3D: the base of the 3D geometries, plain.
using System;

namespace SuperMap.Data
{
    public class Geometry3D : Geometry
    {
    }
}
