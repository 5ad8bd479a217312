// Stand-in for the engine's SuperMap.UI.MapClosedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class MapClosedEventArgs : EventArgs
    {
        public global::SuperMap.Mapping.Map Map { get; set; }
    }
}
