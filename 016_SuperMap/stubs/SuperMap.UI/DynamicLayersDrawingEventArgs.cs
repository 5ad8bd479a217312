// Stand-in for the engine's SuperMap.UI.DynamicLayersDrawingEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class DynamicLayersDrawingEventArgs : EventArgs
    {
        public DynamicLayersDrawingEventArgs(global::SuperMap.Mapping.DynamicLayers p0, global::SuperMap.Mapping.MapPainter p1) { }
    }
}
