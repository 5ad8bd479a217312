// Stand-in for the engine's SuperMap.Mapping.LayerAddedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerAddedEventHandler(object sender, LayerAddedEventArgs e);
}
