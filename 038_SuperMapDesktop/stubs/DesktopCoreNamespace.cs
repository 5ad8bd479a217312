// Stand-in for the namespace SuperMap.Desktop.Core, which ControlNetStyleSettingFindServiceArea.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Core
{
    internal static class DesktopCoreNamespace
    {
    }
}
