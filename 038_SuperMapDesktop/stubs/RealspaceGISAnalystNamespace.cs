// Stand-in for the namespace SuperMap.Realspace.GISAnalyst, which NetFormMap.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Realspace.GISAnalyst
{
    internal static class RealspaceGISAnalystNamespace
    {
    }
}
