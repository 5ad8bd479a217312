// Stand-in for the namespace SuperMap.Desktop.Windows, which NetFormScene.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Windows
{
    internal static class DesktopWindowsNamespace
    {
    }
}
