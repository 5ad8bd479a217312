// Stand-in for the namespace SuperMap.UI.Animation, which part 023's files import and of which they call nothing:
// the namespace stands in with this one empty type.
namespace SuperMap.UI.Animation
{
    internal static class UIAnimationNamespace
    {
    }
}
