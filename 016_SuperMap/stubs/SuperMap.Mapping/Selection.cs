// Stand-in for the engine's SuperMap.Mapping.Selection: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class Selection
    {
        public global::SuperMap.Data.Dataset Dataset { get; set; }
        internal void ClearHandle() { }
        public int Count { get; set; }
        internal object ugcHandle { get; set; }
        public void ResetStyleAndIDs(global::SuperMap.Mapping.Selection p0) { }
        public void SetStyleOptions(object p0, bool p1) { }
        public bool IsDefaultStyleEnabled { get; set; }
    }
}
