// Stand-in for the engine's SuperMap.UI.SceneControl (the 3D scene control): plain, a Windows Forms control without a native scene behind it.
using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    public unsafe class SceneControl : UserControl
    {
        // The native scene editor window: none here.
        internal void* ugcHandle { get; set; }
    }
}
