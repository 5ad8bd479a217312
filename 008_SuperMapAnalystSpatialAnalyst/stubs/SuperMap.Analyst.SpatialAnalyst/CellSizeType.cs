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
        // The names part 043's distance grid form reads for the same sizes.
        Value = Custom,
        Maximum = Max,
        Minimum = Min,
        // The geometric and arithmetic mean of the sources' cell sizes, which part 043's interpolation control tests for.
        Geometric = 3,
        Arithmetic = 4,
    }
}
