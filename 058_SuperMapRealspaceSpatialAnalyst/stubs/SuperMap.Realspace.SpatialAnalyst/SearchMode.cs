// Stand-in for SuperMap.Realspace.SpatialAnalyst.SearchMode, which part 058 uses and does not hold: how the sample points of a 3D interpolation are searched.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum SearchMode
    {
        KdTreeFixedCount,
        KdTreeFixedRadius,
        QuadTree,
    }
}
