// Stand-in for Janus.Windows.UI.Dock.PanelInnerAreaStyle: the look of a panel's inner area.
namespace Janus.Windows.UI.Dock
{
    public enum PanelInnerAreaStyle
    {
        Window,
        WindowsXP,
        Office2003,
        ControlContainer,
        UIBox
    }
}
