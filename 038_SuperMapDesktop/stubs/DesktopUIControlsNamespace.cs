// Stand-in for the namespace SuperMap.Desktop.UI.Controls, which ControlNetStyle3DSettingFindCriticalFacilities.cs, ControlNetStyleSettingFindConnectedElement.cs, ControlNetStyleSettingFindMTSPPath.cs, ControlNetStyleSettingTraceSingle.cs, FormExport3DRoute.cs, FormExportFacilityAnalystResult.cs, FormFindCriticalElementSetting.cs, _AnalystParameter3D.MenuItemsAndCriticalFacilitiesStyle.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.UI.Controls
{
    internal static class DesktopUIControlsNamespace
    {
    }
}
