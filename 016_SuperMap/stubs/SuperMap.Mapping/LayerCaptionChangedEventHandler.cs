// Stand-in for the engine's SuperMap.Mapping.LayerCaptionChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerCaptionChangedEventHandler(object sender, LayerCaptionChangedEventArgs e);
}
