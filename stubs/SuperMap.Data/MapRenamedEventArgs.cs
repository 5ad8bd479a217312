// Stand-in for the engine's SuperMap.Data.MapRenamedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class MapRenamedEventArgs : EventArgs
    {
    }
}
