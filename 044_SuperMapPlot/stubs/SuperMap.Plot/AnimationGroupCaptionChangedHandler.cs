// Stand-in for the engine's SuperMap.Plot.AnimationGroupCaptionChangedHandler: the handler of the event raised when an animation group's caption changed.
namespace SuperMap.Plot
{
    public delegate void AnimationGroupCaptionChangedHandler(object sender, AnimationGroupCaptionChangedArgs e);
}
