// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3DGeometryChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void ScreenLayer3DGeometryChangedEventHandler(object sender, ScreenLayer3DGeometryChangedEventArgs e);
}
