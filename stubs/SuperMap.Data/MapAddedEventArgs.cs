// Stand-in for the engine's SuperMap.Data.MapAddedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class MapAddedEventArgs : EventArgs
    {
        public MapAddedEventArgs(string mapName) { MapName = mapName; }
        public string MapName { get; }
    }
}
