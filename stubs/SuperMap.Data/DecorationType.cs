// Stand-in for the engine's SuperMap.Data.DecorationType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum DecorationType
    {
        Marker,
    }
}
