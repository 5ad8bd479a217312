// Stand-in for the engine's SuperMap.Data.WorkspaceSavedAsEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceSavedAsEventArgs : EventArgs
    {
        public Workspace Workspace { get; set; }
    }
}
