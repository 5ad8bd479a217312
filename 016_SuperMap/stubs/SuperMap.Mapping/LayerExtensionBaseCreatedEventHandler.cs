// Stand-in for the engine's SuperMap.Mapping.LayerExtensionBaseCreatedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void LayerExtensionBaseCreatedEventHandler(object sender, LayerExtensionBaseCreatedEventArgs e);
}
