// Stand-in for the engine's SuperMap.Data.Point2Ds: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Point2Ds
    {
    }
}
