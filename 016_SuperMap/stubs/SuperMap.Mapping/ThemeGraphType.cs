// Stand-in for the engine's SuperMap.Mapping.ThemeGraphType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum ThemeGraphType
    {
        Area,
        Step,
        Line,
        Point,
        Bar,
        Bar3D,
        Pie,
        Pie3D,
        Rose,
        Rose3D,
        StackedBar,
        StackedBar3D,
        Ring,
    }
}
