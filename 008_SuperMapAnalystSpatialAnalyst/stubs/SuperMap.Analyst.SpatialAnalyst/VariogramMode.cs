// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.VariogramMode: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum VariogramMode
    {
        SPHERICAL,
        EXPONENTIAL,
        GAUSSIAN,
        // The mode part 043's interpolation control starts every kriging with.
        OLS,
    }
}
