// Stand-in for the namespace SuperMap.Realspace.Thematic, which NetLayer.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Realspace.Thematic
{
    internal static class RealspaceThematicNamespace
    {
    }
}
