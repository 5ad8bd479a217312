// Stand-in for the engine's SuperMap.Data.PrjCoordSys: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class PrjCoordSys
    {
        internal IntPtr ugcHandle { get; set; }
        internal void ClearObjectsManagedHandle() { }
        internal static global::SuperMap.Data.PrjCoordSys CreateObjectsManagedInstance() { return new PrjCoordSys(); }
        internal static void SetPrjCoordSys(global::System.IntPtr p0, global::System.IntPtr p1) { }
    }
}
