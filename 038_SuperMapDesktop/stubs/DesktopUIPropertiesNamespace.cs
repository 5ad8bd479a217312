// Stand-in for the namespace SuperMap.Desktop.UI.Properties, which FormCreateTurnTable.cs, ButtonStyle3D.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.UI.Properties
{
    internal static class DesktopUIPropertiesNamespace
    {
    }
}
