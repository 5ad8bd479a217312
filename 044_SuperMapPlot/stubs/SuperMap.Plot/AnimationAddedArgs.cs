// Stand-in for the engine's SuperMap.Plot.AnimationAddedArgs: the data of the event raised when an animation was added to a group (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationAddedArgs : EventArgs
    {
    }
}
