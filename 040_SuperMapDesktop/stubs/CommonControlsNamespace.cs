// Stand-in for the namespace SuperMap.Desktop.CommonControls, which ImportSettingPanelExcel.cs imports (`using SuperMap.Desktop.CommonControls;`)
// and none of whose members it calls: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.CommonControls
{
    internal static class CommonControlsNamespace
    {
    }
}
