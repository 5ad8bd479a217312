// Stand-in for the engine's SuperMap.Plot.AnimationDeletedArgs: the data of the event raised when an animation was deleted (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationDeletedArgs : EventArgs
    {
    }
}
