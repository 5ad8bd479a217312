// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.TerrainInterpolateType: plain, the members that its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum TerrainInterpolateType
    {
        IDW,
        Kriging,
        TIN,
    }
}
