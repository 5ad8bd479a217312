// Stand-in for the engine's SuperMap.Data.ColorDictionary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class ColorDictionary
    {
        internal static global::SuperMap.Data.ColorDictionary CreateObjectsManagedInstance() { return new global::SuperMap.Data.ColorDictionary(); }
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
    }
}
