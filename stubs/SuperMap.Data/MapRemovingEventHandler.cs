// Stand-in for the engine's SuperMap.Data.MapRemovingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void MapRemovingEventHandler(object sender, MapRemovingEventArgs e);
}
