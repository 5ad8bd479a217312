// Stand-in for the GIS engine's FacilityAnalystNetwork (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
namespace SuperMap.Analyst.NetworkAnalyst
{
    public class FacilityAnalystNetwork
    {
    }
}
