// Stand-in for the engine's SuperMap.UI.SceneControl: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class SceneControl : System.Windows.Forms.UserControl
    {
        public object Scene { get; set; }
        public object Action { get; set; }
        public object Tracking { get; set; }
        public object Tracked { get; set; }
        public object ActionChanged { get; set; }
    }
}
