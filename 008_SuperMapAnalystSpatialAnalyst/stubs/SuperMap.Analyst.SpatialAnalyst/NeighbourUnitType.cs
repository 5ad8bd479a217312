// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.NeighbourUnitType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum NeighbourUnitType
    {
        Cell,
        MapUnit,
        // The name part 043 reads for the cell unit.
        CellUnit = Cell,
    }
}
