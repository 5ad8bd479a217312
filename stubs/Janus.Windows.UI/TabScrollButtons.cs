// Stand-in for Janus.Windows.UI.Dock.TabScrollButtons: where the MDI tab scroll buttons stand.
namespace Janus.Windows.UI.Dock
{
    public enum TabScrollButtons
    {
        BothButtonsOnRight
    }
}
