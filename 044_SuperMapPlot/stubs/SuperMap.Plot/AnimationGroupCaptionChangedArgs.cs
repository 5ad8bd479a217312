// Stand-in for the engine's SuperMap.Plot.AnimationGroupCaptionChangedArgs: the data of the event raised when an animation group's caption changed (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationGroupCaptionChangedArgs : EventArgs
    {
    }
}
