// Stand-in for the engine's SuperMap.Data.WorkspaceClosingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceClosingEventArgs : EventArgs
    {
    }
}
