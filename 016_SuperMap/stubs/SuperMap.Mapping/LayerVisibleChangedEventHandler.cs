// Stand-in for the engine's SuperMap.Mapping.LayerVisibleChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerVisibleChangedEventHandler(object sender, LayerVisibleChangedEventArgs e);
}
