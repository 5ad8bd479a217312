// Stand-in for Janus.Windows.UI.Dock.PanelDockState: how a panel stands: docked, floating or auto-hidden.
namespace Janus.Windows.UI.Dock
{
    public enum PanelDockState
    {
        Docked,
        Floating,
        AutoHide
    }
}
