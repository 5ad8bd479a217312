// Stand-in for Janus.Windows.UI.StatusBar.StatusBarPanelType: what a status bar panel shows.
namespace Janus.Windows.UI.StatusBar
{
    public enum StatusBarPanelType
    {
        Text,
        Control
    }
}
