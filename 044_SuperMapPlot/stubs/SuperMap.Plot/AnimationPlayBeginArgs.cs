// Stand-in for the engine's SuperMap.Plot.AnimationPlayBeginArgs: the data of the event raised when an animation group begins to play (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationPlayBeginArgs : EventArgs
    {
    }
}
