// Stands in for the namespace SuperMap.Desktop.Utilities, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.Utilities
{
    internal static class NamespaceMarker
    {
    }
}
