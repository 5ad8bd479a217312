// Stand-in for the engine's SuperMap.Data.GeometryType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum GeometryType
    {
    }
}
