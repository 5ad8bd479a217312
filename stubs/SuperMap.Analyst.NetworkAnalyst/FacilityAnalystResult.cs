// Stand-in for the GIS engine's FacilityAnalystResult (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class FacilityAnalystResult
    {
        public int[] Edges { get; set; }
        public int[] Nodes { get; set; }
        public double Cost { get; set; }
    }
}
