// Stand-in for the engine's SuperMap.Data.HorizontalTextPositionType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum HorizontalTextPositionType
    {
        Left,
        Middle,
        Right,
    }
}
