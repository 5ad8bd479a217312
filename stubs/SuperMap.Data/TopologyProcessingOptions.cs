// Stand-in for the engine's SuperMap.Data.Topology.TopologyProcessingOptions: plain, only the members that callers use; values are kept as set.
namespace SuperMap.Data.Topology
{
    /// <summary>
    /// What topology processing cleans and with which tolerances and filters.
    /// </summary>
    public class TopologyProcessingOptions
    {
        public bool AreAdjacentEndpointsMerged { get; set; }
        public bool AreDuplicatedLinesCleaned { get; set; }
        public bool AreLinesIntersected { get; set; }
        public bool AreOvershootsCleaned { get; set; }
        public bool ArePseudoNodesCleaned { get; set; }
        public bool AreRedundantVerticesCleaned { get; set; }
        public bool AreUndershootsExtended { get; set; }
        public string ArcFilterString { get; set; } = string.Empty;
        public ArcAndVertexFilterMode FilterMode { get; set; }
        public Recordset VertexFilterRecordset { get; set; }
        public double OvershootsTolerance { get; set; }
        public double UndershootsTolerance { get; set; }
        public double VertexTolerance { get; set; }
    }
}
