// Stand-in for the engine's SuperMap.Realspace.Layer3DEditableChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void Layer3DEditableChangedEventHandler(object sender, Layer3DEditableChangedEventArgs e);
}
