// Stand-in for the engine's SuperMap.Mapping.LayerEditableChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerEditableChangedEventHandler(object sender, LayerEditableChangedEventArgs e);
}
