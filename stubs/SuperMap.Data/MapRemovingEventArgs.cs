// Stand-in for the engine's SuperMap.Data.MapRemovingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class MapRemovingEventArgs : EventArgs
    {
        public string MapName { get; set; }
    }
}
