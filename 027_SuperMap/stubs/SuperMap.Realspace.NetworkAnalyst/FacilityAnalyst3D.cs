// Stand-in for the engine's SuperMap.Realspace.NetworkAnalyst.FacilityAnalyst3D, which part 038 uses and no part holds: the members it calls.
namespace SuperMap.Realspace.NetworkAnalyst
{
    public class FacilityAnalyst3D
    {
    }
}
