// Stand-in for the engine's SuperMap.UI.BubbleCloseEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    public delegate void BubbleCloseEventHandler(object sender, BubbleEventArgs e);
}
