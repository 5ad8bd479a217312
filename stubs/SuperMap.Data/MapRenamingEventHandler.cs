// Stand-in for the engine's SuperMap.Data.MapRenamingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void MapRenamingEventHandler(object sender, MapRenamingEventArgs e);
}
