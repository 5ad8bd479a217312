// Stand-in for the engine's SuperMap.Realspace.Layer3DVisibleChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3DVisibleChangedEventArgs : EventArgs
    {
            public Layer3DVisibleChangedEventArgs(Layer3D layer, bool isVisible) { Layer = layer; IsVisible = isVisible; }
        public Layer3D Layer { get; private set; }
        public bool IsVisible { get; private set; }
}
}
