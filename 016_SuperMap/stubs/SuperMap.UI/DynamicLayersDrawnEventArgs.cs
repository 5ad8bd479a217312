// Stand-in for the engine's SuperMap.UI.DynamicLayersDrawnEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class DynamicLayersDrawnEventArgs : EventArgs
    {
        public DynamicLayersDrawnEventArgs(global::SuperMap.Mapping.DynamicLayers p0, global::SuperMap.Mapping.MapPainter p1) { }
    }
}
