// Stand-in for the GIS engine's LocationAnalystResult (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class LocationAnalystResult
    {
        public SupplyResult[] SupplyResults { get; set; }
        public DemandResult[] DemandResults { get; set; }
    }
}
