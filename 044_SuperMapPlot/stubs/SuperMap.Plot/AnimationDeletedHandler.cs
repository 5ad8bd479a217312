// Stand-in for the engine's SuperMap.Plot.AnimationDeletedHandler: the handler of the event raised when an animation was deleted.
namespace SuperMap.Plot
{
    public delegate void AnimationDeletedHandler(object sender, AnimationDeletedArgs e);
}
