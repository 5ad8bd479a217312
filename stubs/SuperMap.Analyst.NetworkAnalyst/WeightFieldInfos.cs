// Stand-in for the GIS engine's WeightFieldInfos (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
namespace SuperMap.Analyst.NetworkAnalyst
{
    public class WeightFieldInfos
    {
    }
}
