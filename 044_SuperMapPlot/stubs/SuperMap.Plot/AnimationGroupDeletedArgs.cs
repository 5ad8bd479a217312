// Stand-in for the engine's SuperMap.Plot.AnimationGroupDeletedArgs: the data of the event raised when an animation group was deleted (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationGroupDeletedArgs : EventArgs
    {
    }
}
