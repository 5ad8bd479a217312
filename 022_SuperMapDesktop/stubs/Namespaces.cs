// Stand-ins for namespaces that this part's files import and of which they call no member here:
// each namespace stands in with one empty type (as part 040's and 005's stubs do).
namespace SuperMap.Desktop.Controls
{
    internal static class SuperMapDesktopControlsNamespace
    {
    }
}
namespace SuperMap.Desktop.UI.Controls
{
    internal static class SuperMapDesktopUIControlsNamespace
    {
    }
}
namespace SuperMap.Desktop.Core
{
    internal static class SuperMapDesktopCoreNamespace
    {
    }
}
namespace SuperMap.Desktop.Enums
{
    internal static class SuperMapDesktopEnumsNamespace
    {
    }
}
namespace SuperMap.Desktop.Commom
{
    internal static class SuperMapDesktopCommomNamespace
    {
    }
}
namespace SuperMap.Desktop.Utilities
{
    internal static class SuperMapDesktopUtilitiesNamespace
    {
    }
}
namespace SuperMap.Desktop.Localization
{
    internal static class SuperMapDesktopLocalizationNamespace
    {
    }
}
namespace SuperMap.Desktop.UI.Docking
{
    internal static class SuperMapDesktopUIDockingNamespace
    {
    }
}
namespace SuperMap.Desktop.CommonControls
{
    internal static class SuperMapDesktopCommonControlsNamespace
    {
    }
}
namespace SuperMap.UI.Controls.ColorPicker
{
    internal static class SuperMapUIControlsColorPickerNamespace
    {
    }
}
namespace SuperMap.Desktop.Controls.Temp
{
    internal static class SuperMapDesktopControlsTempNamespace
    {
    }
}
namespace SuperMap.Desktop.UI.Controls.SymbolDialogs
{
    internal static class SuperMapDesktopUIControlsSymbolDialogsNamespace
    {
    }
}
namespace SuperMap._NameSpace
{
    internal static class SuperMapNameSpaceNamespace
    {
    }
}
