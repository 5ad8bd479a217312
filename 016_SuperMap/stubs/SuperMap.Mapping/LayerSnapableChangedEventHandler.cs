// Stand-in for the engine's SuperMap.Mapping.LayerSnapableChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerSnapableChangedEventHandler(object sender, LayerSnapableChangedEventArgs e);
}
