// Stand-in for the engine's SuperMap.UI.EditHandleType: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public enum EditHandleType
    {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        RotationHandle,
        RotationBase,
        MoveHandle,
        VertexEditHandle,
    }
}
