// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.BoundsType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum BoundsType
    {
        Intersection,
        Union,
        Custom,
        // The name part 043 reads for the bounds the user gives.
        User = Custom,
        // The bounds of the source data, which part 043's interpolation form tests for.
        SourceData,
        // The name part 043's interpolation control reads for the joined bounds.
        Join = Union,
    }
}
