// Stand-in for the engine's SuperMap.Plot.AnimationAttribute, an animation of a symbol's attributes: the part calls none of its own members.
namespace SuperMap.Plot
{
    public class AnimationAttribute : AnimationGO
    {
    }
}
