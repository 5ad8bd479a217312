// Stand-in for the engine's SuperMap.Plot.AnimationPlayBeginHandler: the handler of the event raised when an animation group begins to play.
namespace SuperMap.Plot
{
    public delegate void AnimationPlayBeginHandler(object sender, AnimationPlayBeginArgs e);
}
