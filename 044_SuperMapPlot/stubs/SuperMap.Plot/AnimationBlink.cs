// Stand-in for the engine's SuperMap.Plot.AnimationBlink, a blink animation: the part calls none of its own members.
namespace SuperMap.Plot
{
    public class AnimationBlink : AnimationGO
    {
    }
}
