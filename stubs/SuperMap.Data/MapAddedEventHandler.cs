// Stand-in for the engine's SuperMap.Data.MapAddedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void MapAddedEventHandler(object sender, MapAddedEventArgs e);
}
