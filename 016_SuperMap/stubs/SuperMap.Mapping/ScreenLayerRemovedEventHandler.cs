// Stand-in for the engine's SuperMap.Mapping.ScreenLayerRemovedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ScreenLayerRemovedEventHandler(object sender, ScreenLayerRemovedEventArgs e);
}
