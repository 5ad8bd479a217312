// Stand-in for the GIS engine's SupplyResult (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class SupplyResult
    {
        public int ID { get; set; }
        public SupplyCenterType Type { get; set; }
        public int DemandCount { get; set; }
        public double TotalWeights { get; set; }
        public double AverageWeight { get; set; }
        public double MaxWeight { get; set; }
    }
}
