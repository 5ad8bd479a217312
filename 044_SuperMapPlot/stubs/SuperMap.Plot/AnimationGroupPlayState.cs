// Stand-in for the engine's SuperMap.Plot.AnimationGroupPlayState: the play state of an animation group, numbered as the native group reports it; the part names no member, it only converts the numbers.
namespace SuperMap.Plot
{
    public enum AnimationGroupPlayState
    {
    }
}
