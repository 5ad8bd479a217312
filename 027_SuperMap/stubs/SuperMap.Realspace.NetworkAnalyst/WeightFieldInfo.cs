// Stand-in for the engine's SuperMap.Realspace.NetworkAnalyst.WeightFieldInfo, which part 038 uses and no part holds: the members it calls.
namespace SuperMap.Realspace.NetworkAnalyst
{
    public class WeightFieldInfo
    {
        public string Name { get; set; }
        public string FTWeightField { get; set; }
        public string TFWeightField { get; set; }
    }
}
