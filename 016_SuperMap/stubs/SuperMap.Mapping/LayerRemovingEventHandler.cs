// Stand-in for the engine's SuperMap.Mapping.LayerRemovingEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerRemovingEventHandler(object sender, LayerRemovingEventArgs e);
}
