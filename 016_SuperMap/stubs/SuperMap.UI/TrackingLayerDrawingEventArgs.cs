// Stand-in for the engine's SuperMap.UI.TrackingLayerDrawingEventArgs: plain, only the members that callers use.
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class TrackingLayerDrawingEventArgs : EventArgs
    {
        public TrackingLayerDrawingEventArgs(TrackingLayer trackingLayer, List<Geometry> geometries, bool cancel, MapPainter painter)
        {
            TrackingLayer = trackingLayer;
            Geometries = geometries;
            Cancel = cancel;
            Painter = painter;
        }
        public TrackingLayer TrackingLayer { get; }
        public bool Cancel { get; set; }
        public List<Geometry> Geometries { get; set; }
        public MapPainter Painter { get; }
    }
}
