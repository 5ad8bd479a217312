// Stand-in for the engine's SuperMap.Data.WorkspaceOpenedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceOpenedEventArgs : EventArgs
    {
        public Workspace Workspace { get; set; }
    }
}
