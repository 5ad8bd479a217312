// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.NeighbourShapeType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum NeighbourShapeType
    {
        Rectangle,
        Circle,
        Annulus,
        Wedge,
    }
}
