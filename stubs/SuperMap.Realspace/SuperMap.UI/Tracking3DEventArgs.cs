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
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public Geometry3D Geometry { get; set; }
    }
}
