// Stand-in for the engine's SuperMap.Mapping.ScreenLayerClearedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ScreenLayerClearedEventHandler(object sender, EventArgs e);
}
