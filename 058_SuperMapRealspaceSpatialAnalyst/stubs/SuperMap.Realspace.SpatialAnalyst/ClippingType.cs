// Stand-in for SuperMap.Realspace.SpatialAnalyst.ClippingType, which part 058 uses and does not hold: how a projected image is clipped, cast to the native keep type as it is; no caller names a type.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum ClippingType
    {
    }
}
