// Stand-in for the engine's SuperMap.UI.MapLayoutDrawnEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class MapLayoutDrawnEventArgs : EventArgs
    {
    }
}
