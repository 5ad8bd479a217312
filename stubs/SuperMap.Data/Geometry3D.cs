// Stand-in for the engine's SuperMap.Data.Geometry3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Geometry3D : Geometry
    {
        public object Style3D { get; set; }
    }
}
