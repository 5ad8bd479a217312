// Stand-in for the engine's SuperMap.Data.WorkspaceCreatedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceCreatedEventArgs : EventArgs
    {
    }
}
