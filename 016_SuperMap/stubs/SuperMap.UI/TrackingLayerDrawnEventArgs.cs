// Stand-in for the engine's SuperMap.UI.TrackingLayerDrawnEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class TrackingLayerDrawnEventArgs : EventArgs
    {
        public TrackingLayerDrawnEventArgs(global::SuperMap.Mapping.TrackingLayer p0, global::SuperMap.Mapping.MapPainter p1) { }
    }
}
