// Stand-in for the GIS engine's LocationAnalystParameter (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class LocationAnalystParameter
    {
        public LocationAnalystParameter() { SupplyCenters = new SupplyCenters(); }
        public int ExpectedSupplyCenterCount { get; set; }
        public bool IsFromCenter { get; set; }
        public SupplyCenters SupplyCenters { get; set; }
        public string WeightName { get; set; }
        public string TurnWeightField { get; set; }
    }
}
