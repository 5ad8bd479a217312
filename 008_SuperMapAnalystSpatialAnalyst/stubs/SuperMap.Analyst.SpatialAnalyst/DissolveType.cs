// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.DissolveType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum DissolveType
    {
        Single,
        Multi,
        // The names part 032's dissolve form reads: combining into one multi-part object without dissolving, and Multi.
        OnlyMultiPart,
        MultiPart = Multi,
    }
}
