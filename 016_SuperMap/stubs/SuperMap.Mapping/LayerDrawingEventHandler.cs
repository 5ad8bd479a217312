// Stand-in for the engine's SuperMap.Mapping.LayerDrawingEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerDrawingEventHandler(object sender, LayerDrawingEventArgs e);
}
