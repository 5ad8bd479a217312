// Stand-in for the engine's SuperMap.Data.WorkspaceOpenedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void WorkspaceOpenedEventHandler(object sender, WorkspaceOpenedEventArgs e);
}
