// Stand-in for the engine's SuperMap.Realspace.Layer3DRemovedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void Layer3DRemovedEventHandler(object sender, Layer3DRemovedEventArgs e);
}
