// Stand-in for the engine's SuperMap.Realspace.Layer3DVisibleChangedEventHandler: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public delegate void Layer3DVisibleChangedEventHandler(object sender, Layer3DVisibleChangedEventArgs e);
}
