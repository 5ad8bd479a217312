// Stands in for the namespace SuperMap.Desktop.Controls._WorkEnvironment.SaveLayout, which SuperMap.Desktop.Frame.cs imports and of which it calls nothing.
namespace SuperMap.Desktop.Controls._WorkEnvironment.SaveLayout
{
    internal static class NamespaceMarker
    {
    }
}
