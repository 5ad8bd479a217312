// Stand-in for the engine's SuperMap.UI.MapDrawContinuingEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class MapDrawContinuingEventArgs : EventArgs
    {
        public MapDrawContinuingEventArgs(global::SuperMap.Mapping.Map p0, int p1, bool p2) { }
        public bool Cancel { get; set; }
    }
}
