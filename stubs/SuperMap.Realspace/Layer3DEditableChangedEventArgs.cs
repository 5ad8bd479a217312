// Stand-in for the engine's SuperMap.Realspace.Layer3DEditableChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3DEditableChangedEventArgs : EventArgs
    {
            public Layer3DEditableChangedEventArgs(Layer3D layer, bool isEditable) { Layer = layer; IsEditable = isEditable; }
        public Layer3D Layer { get; private set; }
        public bool IsEditable { get; private set; }
}
}
