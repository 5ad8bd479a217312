// Stand-in for SuperMap.Realspace.SpatialAnalyst.DissolveType3D, which part 058 uses and does not hold: how 3D objects are dissolved.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum DissolveType3D
    {
        Single,
    }
}
