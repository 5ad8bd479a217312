// Stand-in for the engine's SuperMap.UI.BubbleResizeEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    public delegate void BubbleResizeEventHandler(object sender, BubbleEventArgs e);
}
