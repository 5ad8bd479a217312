// Stand-in for the engine's SuperMap.Data.WorkspaceClosingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void WorkspaceClosingEventHandler(object sender, WorkspaceClosingEventArgs e);
}
