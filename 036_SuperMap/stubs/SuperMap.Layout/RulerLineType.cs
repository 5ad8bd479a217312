// Stand-in for the engine's SuperMap.Layout.RulerLineType: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public enum RulerLineType
    {
        Vertical,
        Horizontal,
    }
}
