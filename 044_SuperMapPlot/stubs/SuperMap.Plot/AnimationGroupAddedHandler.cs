// Stand-in for the engine's SuperMap.Plot.AnimationGroupAddedHandler: the handler of the event raised when an animation group was added.
namespace SuperMap.Plot
{
    public delegate void AnimationGroupAddedHandler(object sender, AnimationGroupAddedArgs e);
}
