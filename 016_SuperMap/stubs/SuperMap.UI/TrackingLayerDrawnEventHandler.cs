// Stand-in for the engine's SuperMap.UI.TrackingLayerDrawnEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void TrackingLayerDrawnEventHandler(object sender, TrackingLayerDrawnEventArgs e);
}
