// Stand-in for the engine's SuperMap.Data.MapRemovedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void MapRemovedEventHandler(object sender, MapRemovedEventArgs e);
}
