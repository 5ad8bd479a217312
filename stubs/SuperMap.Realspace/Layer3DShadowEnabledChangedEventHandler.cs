// Stand-in for the engine's SuperMap.Realspace.Layer3DShadowEnabledChangedEventHandler: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public delegate void Layer3DShadowEnabledChangedEventHandler(object sender, Layer3DShadowEnabledChangedEventArgs e);
}
