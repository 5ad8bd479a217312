// Stand-in for the engine's SuperMap.UI.DynamicLayersDrawnEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void DynamicLayersDrawnEventHandler(object sender, DynamicLayersDrawnEventArgs e);
}
