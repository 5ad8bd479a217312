// Stand-in for the engine's SuperMap.Data.MapRenamedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void MapRenamedEventHandler(object sender, MapRenamedEventArgs e);
}
