// Stands in for the namespace SuperMap.Desktop.Lifecycle, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.Lifecycle
{
    internal static class NamespaceMarker
    {
    }
}
