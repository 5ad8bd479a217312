// Stand-in for SuperMap.Realspace.SpatialAnalyst.CheckErrorType, which part 058 uses and does not hold: the kind of fault that the model validator found.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum CheckErrorType
    {
        IsolatedPoint,
        NoncoplanarIntersection,
        AmbiguousLine,
        Border,
    }
}
