// Stand-in for the engine's SuperMap.Data.CornerFillStartMode: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum CornerFillStartMode
    {
        LeftTop,
        RightTop,
        RightBottom,
        LeftBottom,
    }
}
