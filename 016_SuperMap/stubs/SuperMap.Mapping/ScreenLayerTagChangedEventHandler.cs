// Stand-in for the engine's SuperMap.Mapping.ScreenLayerTagChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ScreenLayerTagChangedEventHandler(object sender, ScreenLayerTagChangedEventArgs e);
}
