// Stand-in for the engine's SuperMap.Data.SpatialRelationType: plain, the members that its callers name.
using System;

namespace SuperMap.Data
{
    public enum SpatialRelationType
    {
        Contain,
        Intersect,
        Within,
    }
}
