// Stand-in for the engine's SuperMap.Realspace.NetworkAnalyst.FacilityAnalystResult3D, which part 038 uses and no part holds: the members it calls.
namespace SuperMap.Realspace.NetworkAnalyst
{
    public class FacilityAnalystResult3D
    {
        public int[] Edges { get; set; }
        public int[] Nodes { get; set; }
        public double Cost { get; set; }
    }
}
