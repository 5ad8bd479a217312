// Stand-in for the namespace SuperMap.Desktop.FormManager, which FormFindLocationSetting.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.FormManager
{
    internal static class DesktopFormManagerNamespace
    {
    }
}
