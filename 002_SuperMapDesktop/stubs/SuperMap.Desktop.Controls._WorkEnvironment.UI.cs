// Stands in for the namespace SuperMap.Desktop.Controls._WorkEnvironment.UI, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.Controls._WorkEnvironment.UI
{
    internal static class NamespaceMarker
    {
    }
}
