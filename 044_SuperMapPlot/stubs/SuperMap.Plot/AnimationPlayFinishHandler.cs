// Stand-in for the engine's SuperMap.Plot.AnimationPlayFinishHandler: the handler of the event raised when an animation group has finished playing.
namespace SuperMap.Plot
{
    public delegate void AnimationPlayFinishHandler(object sender, AnimationPlayFinishArgs e);
}
