// Stand-in for the engine's SuperMap.Data.GeoParametricLineCompound: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoParametricLineCompound : Geometry
    {
        // The parametric parts are measured by the native engine: the stand-in holds none, so it measures nothing.
        public double Length { get { return 0; } }
    }
}
