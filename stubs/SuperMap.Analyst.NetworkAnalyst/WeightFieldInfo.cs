// Stand-in for the GIS engine's WeightFieldInfo (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class WeightFieldInfo
    {
        public string Name { get; set; }
        public string FTWeightField { get; set; }
        public string TFWeightField { get; set; }
    }
}
