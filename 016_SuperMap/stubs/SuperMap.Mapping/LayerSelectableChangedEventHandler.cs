// Stand-in for the engine's SuperMap.Mapping.LayerSelectableChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerSelectableChangedEventHandler(object sender, LayerSelectableChangedEventArgs e);
}
