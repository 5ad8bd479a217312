// Stand-in for the engine's SuperMap.Data.MapRemovedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class MapRemovedEventArgs : EventArgs
    {
        public MapRemovedEventArgs(string mapName) { MapName = mapName; }
        public string MapName { get; }
    }
}
