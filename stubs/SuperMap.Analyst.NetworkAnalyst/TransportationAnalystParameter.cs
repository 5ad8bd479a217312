// Stand-in for the GIS engine's TransportationAnalystParameter (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class TransportationAnalystParameter
    {
        public TransportationAnalystParameter() { Points = new Point2Ds(); BarrierPoints = new Point2Ds(); }
        public Point2Ds Points { get; set; }
        public int[] Nodes { get; set; }
        public Point2Ds BarrierPoints { get; set; }
        public int[] BarrierNodes { get; set; }
        public int[] BarrierEdges { get; set; }
        public string TurnWeightField { get; set; }
        public string WeightName { get; set; }
        public bool IsPathGuidesReturn { get; set; }
        public bool IsEdgesReturn { get; set; }
        public bool IsNodesReturn { get; set; }
        public bool IsRoutesReturn { get; set; }
        public bool IsStopIndexesReturn { get; set; }
    }
}
