// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.GenerateType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum GenerateType
    {
        ByLength,
        ByPoint,
        BySingleField,
        ByDoubleFields,
    }
}
