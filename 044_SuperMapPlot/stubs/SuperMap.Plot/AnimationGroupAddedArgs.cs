// Stand-in for the engine's SuperMap.Plot.AnimationGroupAddedArgs: the data of the event raised when an animation group was added (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationGroupAddedArgs : EventArgs
    {
    }
}
