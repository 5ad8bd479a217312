// Stand-in for the engine's SuperMap.UI.Tracking3DEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class Tracking3DEventArgs : EventArgs
    {
        public int CurrentLength { get; set; }
        public double TotalLength { get; set; }
        public double TotalArea { get; set; }
        public double CurrentHeight { get; set; }
        public object X { get; set; }
        public object Y { get; set; }
        public object Z { get; set; }
        public object Geometry { get; set; }
    }
}
