// Stand-in for the engine's SuperMap.Plot.AnimationType: the kinds of animation that the animation manager wraps.
namespace SuperMap.Plot
{
    public enum AnimationType
    {
        WayAnimation,
        BlinkAnimation,
        AttribAnimation,
        ShowAnimation,
        RotateAnimation,
        ScaleAnimation,
        GrowAnimation
    }
}
