// Stand-in for the engine's SuperMap.UI.ActionChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class ActionChangedEventArgs : EventArgs
    {
        public ActionChangedEventArgs(global::SuperMap.UI.Action p0, global::SuperMap.UI.Action p1) { OldAction = p0; NewAction = p1; }
        public global::SuperMap.UI.Action OldAction { get; private set; }
        public global::SuperMap.UI.Action NewAction { get; private set; }
    }
}
