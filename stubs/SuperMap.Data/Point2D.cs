// Stand-in for the engine's SuperMap.Data.Point2D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Point2D
    {
    }
}
