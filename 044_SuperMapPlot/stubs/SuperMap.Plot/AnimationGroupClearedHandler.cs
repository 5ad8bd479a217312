// Stand-in for the engine's SuperMap.Plot.AnimationGroupClearedHandler: the handler of the event raised when every animation group was deleted.
using System;

namespace SuperMap.Plot
{
    public delegate void AnimationGroupClearedHandler(object sender, EventArgs e);
}
