// Stand-in for the engine's SuperMap.UI.SelectionMode: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public enum SelectionMode
    {
        ContainInnerPoint,
        Intersect,
        ContainObject,
        Disabled,
        ContainCentroid
    }
}
