// Stand-in for the engine's SuperMap.UI.Action3DChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class Action3DChangedEventArgs : EventArgs
    {
        public Action3D OldAction { get; set; }
        public Action3D NewAction { get; set; }
    }
}
