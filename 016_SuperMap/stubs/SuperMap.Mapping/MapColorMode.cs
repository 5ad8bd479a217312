// Stand-in for the engine's SuperMap.Mapping.MapColorMode: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum MapColorMode
    {
        Default,
        BlackWhite,
        Gray,
        BlackWhiteReverse,
        OnlyBlackWhiteReverse,
    }
}
