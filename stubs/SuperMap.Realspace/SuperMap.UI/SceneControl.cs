// Stand-in for the engine's SuperMap.UI.SceneControl: plain, only the members that callers use.
using System;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public unsafe class SceneControl : System.Windows.Forms.UserControl
    {
        public SceneControl() { }
        // A control with its own scene of the given type.
        public SceneControl(SceneType sceneType) { Scene = new Scene { Type = sceneType }; }
        // The native scene editor window: none here.
        internal void* ugcHandle { get; set; }
        public Scene Scene { get; set; }
        public Action3D Action { get; set; }
        public event Tracking3DEventHandler Tracking;
        public event Tracked3DEventHandler Tracked;
        public event Action3DChangedEventHandler ActionChanged;
        public Layer3D ActiveEditableLayer { get; set; }
        public event BubbleCloseEventHandler BubbleClose;
        public event BubbleInitializeEventHandler BubbleInitialize;
        public event BubbleResizeEventHandler BubbleResize;
        public event ObjectEventHandler ObjectModified;
        public event ObjectSelectChangedEventHandler ObjectSelectChanged;
        public event ObjectSelectedEventHandler ObjectSelected;
        // Mouse presses handed on by a bound window act as presses on this control.
        public void DoMouseDown(System.Windows.Forms.MouseEventArgs e) { OnMouseDown(e); }
        public void DoMouseUp(System.Windows.Forms.MouseEventArgs e) { OnMouseUp(e); }
        public TrackMode3D TrackMode { get; set; }
        public bool IsCursorCustomized { get; set; }
            private readonly NavigationControl m_navigationControl = new NavigationControl();
        public NavigationControl NavigationControl { get { return m_navigationControl; } }
        public bool IsStatusBarVisible { get; set; }
        public bool IsFPSVisible { get; set; }
        public bool IsAlwaysUpdate { get; set; }
        public bool IsKeyboardNavigationEnabled { get; set; } = true;
        public bool IsMouseNavigationEnabled { get; set; } = true;
}
}
