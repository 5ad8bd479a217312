// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.SmoothMethod: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum SmoothMethod
    {
        None,
        BSpline,
        Polish,
        // The names part 043 reads for the same methods; INVALID is no smoothing.
        NONE = None,
        INVALID = None,
        BSPLINE = BSpline,
        POLISH = Polish,
    }
}
