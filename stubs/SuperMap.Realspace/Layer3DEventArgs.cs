// Stand-in for the engine's SuperMap.Realspace.Layer3DEventArgs: the layer a layer event is about.
using System;

namespace SuperMap.Realspace
{
    public class Layer3DEventArgs : EventArgs
    {
        public Layer3D Layer { get; set; }
    }
}
