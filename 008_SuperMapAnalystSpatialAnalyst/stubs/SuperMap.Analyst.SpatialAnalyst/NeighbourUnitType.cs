// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.NeighbourUnitType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum NeighbourUnitType
    {
        Cell,
        MapUnit,
    }
}
