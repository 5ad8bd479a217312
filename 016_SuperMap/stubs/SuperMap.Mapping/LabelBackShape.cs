// Stand-in for the engine's SuperMap.Mapping.LabelBackShape: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum LabelBackShape
    {
        None,
        Rect,
        RoundRect,
        Ellipse,
        Diamond,
        Triangle,
        Marker,
    }
}
