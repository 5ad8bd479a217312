// Stand-in for the engine's SuperMap.Data.ColorDictionary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class ColorDictionary
    {
        public global::SuperMap.Data.ColorDictionary CreateObjectsManagedInstance() { return default; }
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
    }
}
