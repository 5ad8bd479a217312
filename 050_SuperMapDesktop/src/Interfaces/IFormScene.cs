using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormScene : IForm
    {
        global::SuperMap.UI.SceneControl SceneControl { get; set; }
        global::SuperMap.Desktop.ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging { get; set; }
        global::System.EventHandler ActiveLayer3DsChanged { get; set; }
        global::SuperMap.Realspace.Layer3D[] ActiveLayer3Ds { get; set; }
        IGeometryDrawingManager GeometryDrawingManager { get; }
    }
}
