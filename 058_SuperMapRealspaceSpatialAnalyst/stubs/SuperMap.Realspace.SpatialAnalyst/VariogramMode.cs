// Stand-in for SuperMap.Realspace.SpatialAnalyst.VariogramMode, which part 058 uses and does not hold: the semivariogram of a Kriging interpolation.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum VariogramMode
    {
        Spherical,
        Exponential,
        Gaussian,
    }
}
