// Stand-in for the engine's SuperMap.Data.SpatialQueryMode: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum SpatialQueryMode
    {
        None,
        Identity,
        Disjoint,
        Intersect,
        Touch,
        Overlap,
        Cross,
        Within,
        Contain,
    }
}
