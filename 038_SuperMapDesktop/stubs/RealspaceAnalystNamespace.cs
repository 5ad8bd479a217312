// Stand-in for the namespace SuperMap.Realspace.Analyst, which ControlNetStyle3DSettingFindCriticalFacilities.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Realspace.Analyst
{
    internal static class RealspaceAnalystNamespace
    {
    }
}
