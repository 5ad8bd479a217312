// Stand-in for the engine's SuperMap.Mapping.ScreenLayerGeometryChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ScreenLayerGeometryChangedEventHandler(object sender, ScreenLayerGeometryChangedEventArgs e);
}
