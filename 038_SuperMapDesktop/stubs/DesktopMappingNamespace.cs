// Stand-in for the namespace SuperMap.Desktop.Mapping, which InstanceFindPath.cs, _CtrlActionUpdateNodeWeight.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Mapping
{
    internal static class DesktopMappingNamespace
    {
    }
}
