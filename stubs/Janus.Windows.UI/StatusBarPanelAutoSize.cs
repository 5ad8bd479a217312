// Stand-in for Janus.Windows.UI.StatusBar.StatusBarPanelAutoSize: how a status bar panel takes its width.
namespace Janus.Windows.UI.StatusBar
{
    public enum StatusBarPanelAutoSize
    {
        None,
        Contents
    }
}
