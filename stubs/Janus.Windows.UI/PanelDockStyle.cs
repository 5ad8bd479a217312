// Stand-in for Janus.Windows.UI.Dock.PanelDockStyle: the side of the container that a panel docks to.
namespace Janus.Windows.UI.Dock
{
    public enum PanelDockStyle
    {
        Left,
        Right,
        Top,
        Bottom,
        Fill
    }
}
