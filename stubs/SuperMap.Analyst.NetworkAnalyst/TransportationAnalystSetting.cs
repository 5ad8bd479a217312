// Stand-in for the GIS engine's TransportationAnalystSetting (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class TransportationAnalystSetting
    {
        public TransportationAnalystSetting() { WeightFieldInfos = new WeightFieldInfos(); }
        public DatasetVector NetworkDataset { get; set; }
        public string EdgeFilter { get; set; }
        public string EdgeIDField { get; set; }
        public string EdgeNameField { get; set; }
        public string FNodeIDField { get; set; }
        public string TNodeIDField { get; set; }
        public string NodeIDField { get; set; }
        public string NodeNameField { get; set; }
        public double Tolerance { get; set; }
        public WeightFieldInfos WeightFieldInfos { get; set; }
        public DatasetVector TurnDataset { get; set; }
        public string TurnFEdgeIDField { get; set; }
        public string TurnNodeIDField { get; set; }
        public string TurnTEdgeIDField { get; set; }
        public string[] TurnWeightFields { get; set; }
        public string RuleField { get; set; }
        public string[] FTSingleWayRuleValues { get; set; }
        public string[] ProhibitedWayRuleValues { get; set; }
        public string[] TFSingleWayRuleValues { get; set; }
        public string[] TwoWayRuleValues { get; set; }
    }
}
