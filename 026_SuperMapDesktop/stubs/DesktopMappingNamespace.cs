// Stand-in for the namespace SuperMap.Desktop.Mapping, which _CtrlActionTextTemplate.cs imports (`using SuperMap.Desktop.Mapping;`)
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Mapping
{
    internal static class DesktopMappingNamespace
    {
    }
}
