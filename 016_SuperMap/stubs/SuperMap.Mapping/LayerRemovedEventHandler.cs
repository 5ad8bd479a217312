// Stand-in for the engine's SuperMap.Mapping.LayerRemovedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerRemovedEventHandler(object sender, LayerRemovedEventArgs e);
}
