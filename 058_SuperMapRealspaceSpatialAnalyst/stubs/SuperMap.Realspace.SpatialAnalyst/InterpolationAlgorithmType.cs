// Stand-in for SuperMap.Realspace.SpatialAnalyst.InterpolationAlgorithmType, which part 058 uses and does not hold: the 3D interpolation methods.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum InterpolationAlgorithmType
    {
        IDW,
        Kriging,
    }
}
