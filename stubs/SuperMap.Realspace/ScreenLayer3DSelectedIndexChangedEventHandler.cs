// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void ScreenLayer3DSelectedIndexChangedEventHandler(object sender, ScreenLayer3DSelectedIndexChangedEventArgs e);
}
