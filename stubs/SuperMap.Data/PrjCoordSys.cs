// Stand-in for the engine's SuperMap.Data.PrjCoordSys: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class PrjCoordSys
    {
        internal IntPtr ugcHandle { get; set; }
    }
}
