// Stand-in for the engine's SuperMap.Plot.AnimationCaptionChangedHandler: the handler of the event raised when an animation's caption changed.
namespace SuperMap.Plot
{
    public delegate void AnimationCaptionChangedHandler(object sender, AnimationCaptionChangedArgs e);
}
