// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.CellSizeType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum CellSizeType
    {
        Min,
        Max,
        Custom,
        // The name part 043 reads for the cell size the user gives.
        User = Custom,
    }
}
