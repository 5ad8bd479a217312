// Stand-in for the engine's SuperMap.Plot.AnimationAddedHandler: the handler of the event raised when an animation was added to a group.
namespace SuperMap.Plot
{
    public delegate void AnimationAddedHandler(object sender, AnimationAddedArgs e);
}
