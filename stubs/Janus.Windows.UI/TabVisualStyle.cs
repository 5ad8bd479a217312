// Stand-in for Janus.Windows.UI.Tab.TabVisualStyle: the look of a tab control.
namespace Janus.Windows.UI.Tab
{
    public enum TabVisualStyle
    {
        ExcelCustom
    }
}
