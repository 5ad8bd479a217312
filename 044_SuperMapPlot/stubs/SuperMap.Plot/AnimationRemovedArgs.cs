// Stand-in for the engine's SuperMap.Plot.AnimationRemovedArgs: the data of the event raised when an animation was removed from a group (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationRemovedArgs : EventArgs
    {
    }
}
