// Stand-in for the engine's SuperMap.UI.MapLayoutDrawnEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void MapLayoutDrawnEventHandler(object sender, MapLayoutDrawnEventArgs e);
}
