// Stand-in for the engine's SuperMap.Realspace.Layer3DAddedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void Layer3DAddedEventHandler(object sender, Layer3DAddedEventArgs e);
}
