// Stand-in for the engine's SuperMap.Data.CoordSysTransParameter: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class CoordSysTransParameter
    {
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
    }
}
