// Stand-in for the engine's SuperMap.Data.Colors: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Colors
    {
        internal static global::SuperMap.Data.Colors CreateObjectsManagedInstance() { return new global::SuperMap.Data.Colors(); }
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public void Reset(global::SuperMap.Data.Colors p0) { }
    }
}
