// Stand-in for the engine's SuperMap.Mapping.LayerDrawnEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerDrawnEventHandler(object sender, LayerDrawnEventArgs e);
}
