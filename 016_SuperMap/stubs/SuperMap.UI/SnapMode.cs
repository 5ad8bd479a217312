// Stand-in for the engine's SuperMap.UI.SnapMode: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public enum SnapMode
    {
        PointOnEndpoint,
        PointOnPoint,
        PointOnLine,
        PointOnMidpoint,
        PointOnExtension,
        LineWithFixedAngle,
        LineWithFixedLength,
        LineWithHorizontal,
        LineWithVertical,
        LineWithParallel,
        LineWithPerpendicular,
        LineWithHorizontalOrVertical,
        LineWithIntersection,
        PointWithHorizontalOrVertical
    }
}
