// Stand-in for the namespace SuperMap.Desktop.Enums, which _CtrlActionCheckLoops.cs, _CtrlActionTraceSingle.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Enums
{
    internal static class DesktopEnumsNamespace
    {
    }
}
