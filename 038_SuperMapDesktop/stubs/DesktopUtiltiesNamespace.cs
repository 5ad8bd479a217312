// Stand-in for the namespace SuperMap.Desktop.Utilties, which NetworkAnalyst.InstanceTraceSingle.cs, NetworkAnalyst.Manager.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Utilties
{
    internal static class DesktopUtiltiesNamespace
    {
    }
}
