// Stand-in for the engine's SuperMap.Plot.AnimationCaptionChangedArgs: the data of the event raised when an animation's caption changed (the event carries no data that the part reads).
using System;

namespace SuperMap.Plot
{
    public class AnimationCaptionChangedArgs : EventArgs
    {
    }
}
