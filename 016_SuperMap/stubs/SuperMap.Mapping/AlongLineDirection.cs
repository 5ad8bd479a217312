// Stand-in for the engine's SuperMap.Mapping.AlongLineDirection: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum AlongLineDirection
    {
        AlongLineNormal,
        LeftTopToRightBottom,
        RightTopToLeftBottom,
        LeftBottomToRightTop,
        RightBottomToLeftTop,
    }
}
