// Stand-in for the engine's SuperMap.Realspace.Layer3DSelectableChangedEventHandler: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public delegate void Layer3DSelectableChangedEventHandler(object sender, Layer3DSelectableChangedEventArgs e);
}
