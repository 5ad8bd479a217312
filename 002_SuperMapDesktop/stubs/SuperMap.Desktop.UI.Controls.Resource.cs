// Stands in for the namespace SuperMap.Desktop.UI.Controls.Resource, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.UI.Controls.Resource
{
    internal static class NamespaceMarker
    {
    }
}
