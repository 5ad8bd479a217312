// Stand-in for the engine's SuperMap.Data.Topology.ArcAndVertexFilterMode: plain, only the members that callers use.
namespace SuperMap.Data.Topology
{
    /// <summary>
    /// How the arc filter and the vertex filter of topology processing combine.
    /// </summary>
    public enum ArcAndVertexFilterMode
    {
        None,
        ArcAndVertex,
        ArcOrVertex,
        ArcFirstAndVertexSecond
    }
}
