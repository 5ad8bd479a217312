// Stand-in for the GIS engine's FacilityAnalystSetting (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class FacilityAnalystSetting
    {
        public FacilityAnalystSetting() { WeightFieldInfos = new WeightFieldInfos(); }
        // A copy of the setting.
        public FacilityAnalystSetting(FacilityAnalystSetting setting)
        {
            NetworkDataset = setting.NetworkDataset; EdgeIDField = setting.EdgeIDField; FNodeIDField = setting.FNodeIDField; TNodeIDField = setting.TNodeIDField;
            NodeIDField = setting.NodeIDField; DirectionField = setting.DirectionField; Tolerance = setting.Tolerance; WeightFieldInfos = setting.WeightFieldInfos;
        }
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
