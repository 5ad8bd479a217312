// Stand-in for the engine's SuperMap.Data.NorthArrowStyleType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum NorthArrowStyleType
    {
        NorthArrowArrowInsideCircle,
        NorthArrowArrowRightFillWithColor,
        NorthArrowArrowRightFillWithColorInside,
        NorthArrowArrowWithShadow,
        NorthArrowEightDirection,
        NorthArrowEightDirectionWithCircle,
        NorthArrowFourDirection,
        NorthArrowFourDirectionWithCircle,
        NorthArrowLocal,
        NorthArrowTwoArrowWithCircle,
    }
}
