// Stand-in for the engine's SuperMap.Data.WorkspaceSavedAsEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void WorkspaceSavedAsEventHandler(object sender, WorkspaceSavedAsEventArgs e);
}
