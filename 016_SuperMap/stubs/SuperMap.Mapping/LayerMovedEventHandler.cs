// Stand-in for the engine's SuperMap.Mapping.LayerMovedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerMovedEventHandler(object sender, LayerMovedEventArgs e);
}
