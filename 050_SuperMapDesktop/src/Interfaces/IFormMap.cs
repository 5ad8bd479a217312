using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormMap : IForm
    {
        SuperMap.UI.MapControl MapControl { get; set; }
        global::SuperMap.Mapping.Layer[] ActiveLayers { get; set; }
        global::SuperMap.Desktop.ActiveLayersChangingEventHandler ActiveLayersChanging { get; set; }
        global::System.EventHandler ActiveLayersChanged { get; set; }
        IGeometryDrawingManager GeometryDrawingManager { get; }
    }
}
