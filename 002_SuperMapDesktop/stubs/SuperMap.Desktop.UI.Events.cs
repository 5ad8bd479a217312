// Stands in for the namespace SuperMap.Desktop.UI.Events, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.UI.Events
{
    internal static class NamespaceMarker
    {
    }
}
