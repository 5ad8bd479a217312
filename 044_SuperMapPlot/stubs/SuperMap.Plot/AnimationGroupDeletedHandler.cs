// Stand-in for the engine's SuperMap.Plot.AnimationGroupDeletedHandler: the handler of the event raised when an animation group was deleted.
namespace SuperMap.Plot
{
    public delegate void AnimationGroupDeletedHandler(object sender, AnimationGroupDeletedArgs e);
}
