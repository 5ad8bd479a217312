// Stand-in for the engine's SuperMap.UI.MapDrawingEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class MapDrawingEventArgs : EventArgs
    {
        public MapDrawingEventArgs(global::SuperMap.Mapping.Map p0, bool p1, global::SuperMap.Mapping.MapPainter p2) { }
        public bool Cancel { get; set; }
    }
}
