// Stand-in for the engine's SuperMap.Data.WorkspaceClosedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceClosedEventArgs : EventArgs
    {
        public Workspace Workspace { get; set; }
    }
}
