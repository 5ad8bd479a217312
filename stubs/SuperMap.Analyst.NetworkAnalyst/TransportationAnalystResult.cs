// Stand-in for the GIS engine's TransportationAnalystResult (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class TransportationAnalystResult
    {
        public int[][] Edges { get; set; }
        public int[][] Nodes { get; set; }
        public GeoLineM[] Routes { get; set; }
        public int[][] StopIndexes { get; set; }
        public double[] Weights { get; set; }
        public double[][] StopWeights { get; set; }
        public PathGuide[] PathGuides { get; set; }
    }
}
