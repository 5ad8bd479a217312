// Stands in for the namespace SuperMap.Desktop.Event, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.Event
{
    internal static class NamespaceMarker
    {
    }
}
