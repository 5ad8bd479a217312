// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3DGeometryChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class ScreenLayer3DGeometryChangedEventArgs : EventArgs
    {
    }
}
