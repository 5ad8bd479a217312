// Stand-in for the engine's SuperMap.UI.MapDrawingEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void MapDrawingEventHandler(object sender, MapDrawingEventArgs e);
}
