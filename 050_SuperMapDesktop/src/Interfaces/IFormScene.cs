using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormScene : IForm
    {
        DesktopSceneControl SceneControl { get; }
        event global::SuperMap.Desktop.ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging;
        event global::System.EventHandler ActiveLayer3DsChanged;
        global::SuperMap.Realspace.Layer3D[] ActiveLayer3Ds { get; set; }
        IGeometryDrawingManager GeometryDrawingManager { get; }
        bool Save();
    }
}
