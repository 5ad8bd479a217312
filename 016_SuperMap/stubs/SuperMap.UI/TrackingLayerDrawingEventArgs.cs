// Stand-in for the engine's SuperMap.UI.TrackingLayerDrawingEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class TrackingLayerDrawingEventArgs : EventArgs
    {
        public TrackingLayerDrawingEventArgs(global::SuperMap.Mapping.TrackingLayer p0, global::System.Collections.Generic.List<global::SuperMap.Data.Geometry> p1, bool p2, global::SuperMap.Mapping.MapPainter p3) { }
        public bool Cancel { get; set; }
        public object Geometries { get; set; }
    }
}
