// Stand-in for the GIS engine's DemandResult (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class DemandResult
    {
        public int ID { get; set; }
        public int SupplyCenterID { get; set; }
        public double ActualResourceValue { get; set; }
    }
}
