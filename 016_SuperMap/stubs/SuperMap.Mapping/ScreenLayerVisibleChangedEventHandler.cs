// Stand-in for the engine's SuperMap.Mapping.ScreenLayerVisibleChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ScreenLayerVisibleChangedEventHandler(object sender, ScreenLayerVisibleChangedEventArgs e);
}
