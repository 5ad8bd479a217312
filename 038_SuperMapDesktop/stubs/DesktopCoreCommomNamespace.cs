// Stand-in for the namespace SuperMap.Desktop.Core.Commom, which ControlNetStyleSettingFindTSPPath.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Core.Commom
{
    internal static class DesktopCoreCommomNamespace
    {
    }
}
