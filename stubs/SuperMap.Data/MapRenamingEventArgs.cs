// Stand-in for the engine's SuperMap.Data.MapRenamingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class MapRenamingEventArgs : EventArgs
    {
    }
}
