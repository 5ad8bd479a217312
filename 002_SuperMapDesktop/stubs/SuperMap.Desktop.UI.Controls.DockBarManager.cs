// Stands in for the namespace SuperMap.Desktop.UI.Controls.DockBarManager, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.UI.Controls.DockBarManager
{
    internal static class NamespaceMarker
    {
    }
}
