// Stand-in for the engine's SuperMap.Plot.AnimationRemovedHandler: the handler of the event raised when an animation was removed from a group.
namespace SuperMap.Plot
{
    public delegate void AnimationRemovedHandler(object sender, AnimationRemovedArgs e);
}
