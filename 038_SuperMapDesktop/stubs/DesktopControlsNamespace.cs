// Stand-in for the namespace SuperMap.Desktop.Controls, which NetFormMap.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Controls
{
    internal static class DesktopControlsNamespace
    {
    }
}
