// Stand-in for the engine's SuperMap.Mapping.LayerDatasetChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerDatasetChangedEventHandler(object sender, LayerDatasetChangedEventArgs e);
}
