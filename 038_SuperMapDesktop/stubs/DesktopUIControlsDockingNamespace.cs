// Stand-in for the namespace SuperMap.Desktop.UI.Controls.Docking, which FormExport3DRoute.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.UI.Controls.Docking
{
    internal static class DesktopUIControlsDockingNamespace
    {
    }
}
