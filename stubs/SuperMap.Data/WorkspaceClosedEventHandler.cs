// Stand-in for the engine's SuperMap.Data.WorkspaceClosedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void WorkspaceClosedEventHandler(object sender, WorkspaceClosedEventArgs e);
}
