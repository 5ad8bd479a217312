// Stand-in for the namespace SuperMap.Realspace.SpatialAnalyst, which PipeBuilder.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Realspace.SpatialAnalyst
{
    internal static class RealspaceSpatialAnalystNamespace
    {
    }
}
