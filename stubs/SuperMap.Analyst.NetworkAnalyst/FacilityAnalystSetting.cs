// Stand-in for the GIS engine's FacilityAnalystSetting (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class FacilityAnalystSetting
    {
        public FacilityAnalystSetting() { WeightFieldInfos = new WeightFieldInfos(); }
        public DatasetVector NetworkDataset { get; set; }
        public string EdgeIDField { get; set; }
        public string FNodeIDField { get; set; }
        public string TNodeIDField { get; set; }
        public string NodeIDField { get; set; }
        public string DirectionField { get; set; }
        public double Tolerance { get; set; }
        public WeightFieldInfos WeightFieldInfos { get; set; }
    }
}
