// Stand-in for the namespace SuperMap.Desktop.Controls, which ImportSettingPanelMrSID.cs imports (`using SuperMap.Desktop.Controls;`)
// and none of whose members it calls: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Controls
{
    internal static class ControlsNamespace
    {
    }
}
