// Stand-in for the namespace SuperMap.Data.SuperMapUGC, the data layer's native side, which seven of this part's files
// import (`using SuperMap.Data.SuperMapUGC;`) and none of whose members they call: the namespace stands in with this one empty type.
using System;

namespace SuperMap.Data.SuperMapUGC
{
    internal static class NativeSide
    {
    }
}
