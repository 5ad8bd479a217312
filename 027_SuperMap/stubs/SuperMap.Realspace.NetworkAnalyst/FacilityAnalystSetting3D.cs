// Stand-in for the engine's SuperMap.Realspace.NetworkAnalyst.FacilityAnalystSetting3D, which part 038 uses and no part holds: the members it calls.
using SuperMap.Data;

namespace SuperMap.Realspace.NetworkAnalyst
{
    public class FacilityAnalystSetting3D
    {
        public DatasetVector NetworkDataset { get; set; }
        public string EdgeIDField { get; set; }
        public string FNodeIDField { get; set; }
        public string TNodeIDField { get; set; }
        public string NodeIDField { get; set; }
        public string DirectionField { get; set; }
        public double Tolerance { get; set; }
        public WeightFieldInfos3D WeightFieldInfos { get; set; } = new WeightFieldInfos3D();
    }
}
