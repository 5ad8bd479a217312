// Stand-in for the engine's SuperMap.Data.Topology.TopologyPreprocessOptions: plain, only the members that callers use; values are kept as set.
namespace SuperMap.Data.Topology
{
    /// <summary>
    /// Which steps topology preprocessing takes.
    /// </summary>
    public class TopologyPreprocessOptions
    {
        public bool AreArcsInserted { get; set; }
        public bool AreVertexArcInserted { get; set; }
        public bool ArePolygonsChecked { get; set; }
        public bool AreVertexesSnapped { get; set; }
    }
}
