// Stand-in for the engine's SuperMap.Data.TransformationMode: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum TransformationMode
    {
        Offset,
        Rect,
        Linear,
        Square,
        Rectify,
    }
}
