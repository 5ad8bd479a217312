// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3DClearedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void ScreenLayer3DClearedEventHandler(object sender, EventArgs e);
}
