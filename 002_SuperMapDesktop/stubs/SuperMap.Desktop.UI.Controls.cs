// Stands in for the namespace SuperMap.Desktop.UI.Controls, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.UI.Controls
{
    internal static class NamespaceMarker
    {
    }
}
