// Stand-in for the engine's SuperMap.Data.SpatialIndexInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SpatialIndexInfo
    {
        internal IntPtr ugcHandle { get; set; }
    }
}
