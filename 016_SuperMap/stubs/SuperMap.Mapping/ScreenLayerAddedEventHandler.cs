// Stand-in for the engine's SuperMap.Mapping.ScreenLayerAddedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ScreenLayerAddedEventHandler(object sender, ScreenLayerAddedEventArgs e);
}
