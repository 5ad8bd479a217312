// Stand-in for the namespace SuperMap.Desktop.IO, which _CtrlActionBase.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.IO
{
    internal static class DesktopIONamespace
    {
    }
}
