// Stand-in for the engine's SuperMap.UI.MapDrawnEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class MapDrawnEventArgs : EventArgs
    {
        public MapDrawnEventArgs(global::SuperMap.Mapping.Map p0, global::SuperMap.Mapping.MapPainter p1) { }
    }
}
