// Stand-in for the engine's SuperMap.UI.Tracked3DEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class Tracked3DEventArgs : EventArgs
    {
        public global::SuperMap.Data.Geometry Geometry { get; set; }
        public double Length { get; set; }
        public double Area { get; set; }
    }
}
