// Stand-in for the engine's SuperMap.Realspace.Layer3DAlwaysRenderChangedEventHandler: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public delegate void Layer3DAlwaysRenderChangedEventHandler(object sender, Layer3DAlwaysRenderChangedEventArgs e);
}
