// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum InterpolationAlgorithmType
    {
        IDW,
        Kriging,
        SimpleKriging,
        UniversalKriging,
        RBF,
        DENSITY,
        BarrierKriging,
        // The names part 043 reads for the same algorithms.
        KRIGING = Kriging,
        Krig = Kriging,
        SIMPLEKRIGING = SimpleKriging,
        UNIVERSALKRIGING = UniversalKriging,
        Density = DENSITY,
        // The spline interpolation part 043's interpolation control tests for.
        Spline = BarrierKriging + 1,
    }
}
