// Stand-in for the engine's SuperMap.Data.CoordSysTransRunnable: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class CoordSysTransRunnable
    {
        internal void FreeGCHandle() { }
    }
}
