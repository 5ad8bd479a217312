using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    public interface IFormMap : IForm
    {
        DesktopMapControl MapControl { get; }
        Layer[] ActiveLayers { get; set; }
        event ActiveLayersChangingEventHandler ActiveLayersChanging;
        event EventHandler ActiveLayersChanged;
        IGeometryDrawingManager GeometryDrawingManager { get; }
        bool Save();
        event SavingEventHandler Saving;
    }
}
