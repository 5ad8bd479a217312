// Stand-in for the GIS engine's ServiceAreaResult (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class ServiceAreaResult : TransportationAnalystResult
    {
        public GeoRegion[] ServiceRegions { get; set; }
        public int[] ServiceRouteCounts { get; set; }
    }
}
