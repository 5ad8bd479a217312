// Stand-in for the engine's SuperMap.Plot.AnimationPlayFinishArgs: the data of the event raised when an animation group has finished playing (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationPlayFinishArgs : EventArgs
    {
    }
}
