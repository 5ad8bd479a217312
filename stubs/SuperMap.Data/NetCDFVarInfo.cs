// Stand-in for the engine's SuperMap.Data.NetCDFVarInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class NetCDFVarInfo
    {
        internal static global::SuperMap.Data.NetCDFVarInfo CreateObjectsManagedInstance() { return new global::SuperMap.Data.NetCDFVarInfo(); }
        internal void ClearHandle() { }
        public void Reset(global::SuperMap.Data.NetCDFVarInfo p0) { }
        internal IntPtr ugcHandle { get; set; }
        public string XDimension { get; set; }
        public int XStartIndex { get; set; }
        public int XEndIndex { get; set; }
        public string YDimension { get; set; }
        public int YStartIndex { get; set; }
        public int YEndIndex { get; set; }
        public string OptionalDimension { get; set; }
        public int OptionalDimIndex { get; set; }
    }
}
