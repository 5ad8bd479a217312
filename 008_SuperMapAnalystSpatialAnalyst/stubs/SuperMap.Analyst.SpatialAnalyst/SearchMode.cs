// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.SearchMode: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum SearchMode
    {
        None,
        QuadTree,
        KdTreeFixedCount,
        KdTreeFixedRadius,
        // The names part 043 reads for the same modes.
        QUADTREE = QuadTree,
        KDTREE_FIXED_COUNT = KdTreeFixedCount,
    }
}
