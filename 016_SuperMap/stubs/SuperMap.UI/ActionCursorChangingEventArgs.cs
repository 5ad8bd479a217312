// Stand-in for the engine's SuperMap.UI.ActionCursorChangingEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class ActionCursorChangingEventArgs : EventArgs
    {
        public ActionCursorChangingEventArgs(global::System.Windows.Forms.Cursor p0, global::System.Windows.Forms.Cursor p1) { }
        public global::System.Windows.Forms.Cursor FollowingCursor { get; set; }
    }
}
