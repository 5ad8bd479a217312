// Stand-in for the engine's SuperMap.UI.BubbleInitializeEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    public delegate void BubbleInitializeEventHandler(object sender, BubbleEventArgs e);
}
