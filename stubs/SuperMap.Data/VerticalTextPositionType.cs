// Stand-in for the engine's SuperMap.Data.VerticalTextPositionType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum VerticalTextPositionType
    {
        Top,
        Middle,
        Bottom,
    }
}
