using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IGeometryDrawingManager
    {
        GeoStyle AssistantLineStyle { get; set; }
        GeoStyle3D AssistantLineStyle3D { get; set; }
        GeometryDrawing CurrentGeometryDrawing { get; set; }
        DrawingTrackMode DrawingTrackMode { get; set; }
        ParameterInputMode ParameterInputMode { get; set; }
        event EventHandler<DrawingTrackingEventArgs> DrawingTracking;
        event EventHandler<DrawingTrackedEventArgs> DrawingTracked;
        event EventHandler<DrawingChangedEventArgs> DrawingChanged;
    }
}
