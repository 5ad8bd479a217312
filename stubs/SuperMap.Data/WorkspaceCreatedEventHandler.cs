// Stand-in for the engine's SuperMap.Data.WorkspaceCreatedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void WorkspaceCreatedEventHandler(object sender, WorkspaceCreatedEventArgs e);
}
