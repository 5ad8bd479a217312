// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.ReclassType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum ReclassType
    {
        Range,
        // Each single value of the grid mapped to a new value (part 032's reclass form).
        Unique,
    }
}
